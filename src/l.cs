namespace log4net
{
    /// <summary>
    /// The program's one logger, used everywhere as log4net.l.log.
    /// </summary>
    public static class l
    {
        public static readonly ILog log = LogManager.GetLogger("NoahBSOtherEnd");
    }
}
