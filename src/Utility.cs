namespace NoahBSOtherEnd
{
    public static class Utility
    {
        /// <summary>
        /// The WSI conformance level in use; BesQuery writes it into the query above 1.
        /// </summary>
        public static int WSIConformanceLevel;
    }
}
