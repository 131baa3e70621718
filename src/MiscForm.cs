/*
 * Lets the user act on job ids through the web client: cancel, resend or query the status of the
 * jobs selected in the list box, halt the transmitter, and request a WSI conformance level. The
 * constructor shows the job id list it is given, and the status handler may append to that same
 * list object, so the caller sees new ids too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NoahBSOtherEnd.NoahBSWeb;

namespace NoahBSOtherEnd
{
  public partial class MiscForm : Form
  {
    #region Private Data Members

    private readonly List<string> _jobids;
    private readonly NoahBusinessIntegrationWebInterfaceClient _client;

    #endregion

    #region Constructor

    public MiscForm(List<string> jobids, NoahBusinessIntegrationWebInterfaceClient client)
    {
      this._jobids = jobids;
      this._client = client;
      this.InitializeComponent();

      foreach (var jobid in _jobids)
          lstJobIds.Items.Add(jobid);

      //Fill wsiLevel comboBox entries
      int selectedLevel = 0;
      // Adds the items "1" to "9"; a current level of 3 selects index 2, while a level outside 1
      // to 9 leaves index 0, showing "1".
      for (int i = 1; i < 10; i++)
      {
        cbxWsiLevelRequest.Items.Add(i.ToString());
        if (i == Utility.WSIConformanceLevel)
        {
          selectedLevel = i - 1;
        }

      }

      cbxWsiLevelRequest.SelectedIndex = selectedLevel;
    }

    #endregion

    #region Private Methods

    private void btnCancelJob_Click(object sender, EventArgs e)
    {
      // With nothing selected, no cancel call is made.
      foreach (string id in this.lstJobIds.SelectedItems)
      {
        this._client.CancelJob(id);
      }
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox chk = sender as CheckBox;
      if (chk != null)
        this._client.HaltTransmitter(chk.Checked);
    }

    private void btnDoRequestWsiLevel_Click(object sender, EventArgs e)
    {
      try
      {
        if (cbxWsiLevelRequest.SelectedItem != null)
        {
          txtWillWsiLevel.Text = "Requesting...";
          int wsiLevelToRequest;
          // If parsing fails, the box keeps showing "Requesting...".
          if (int.TryParse(cbxWsiLevelRequest.SelectedItem as string, out wsiLevelToRequest))
          {
            int returnedLevel = _client.RequestWSIConformanceLevel(wsiLevelToRequest);
            txtWillWsiLevel.Text = returnedLevel.ToString();
            // Storing the granted level makes the next form preselect it.
            Utility.WSIConformanceLevel = returnedLevel;
          }
        }
        else
        {
          txtWillWsiLevel.Text = "Invalid request value";
        }
      }
      catch (Exception e1)
      {
        txtWillWsiLevel.Text = "Error";
        MessageBox.Show(this, e1.ToString(), "Error Requesting WSI Level");
      }
    }

    private void btnResendJob_Click(object sender, EventArgs e)
    {
      try
      {
        if (lstJobIds.SelectedItems.Count > 0)
        {
          foreach (string jobid in lstJobIds.SelectedItems)
          {
            _client.Resend(jobid);
          }
        }
        else
        {
          // With no selection, an empty id is sent.
          _client.Resend("");
        }
      }
      catch (Exception exception)
      {
        MessageBox.Show(this, exception.ToString(), "Error Request Resend Job");
      }
    }

    private void btnStatusJob_Click(object sender, EventArgs e)
    {

      string replystr = "";
      try
      {
        if (lstJobIds.SelectedItems.Count > 0)
        {
          foreach (string jobid in lstJobIds.SelectedItems)
          {
            JobStatus[] jobStatuses = _client.Status(jobid);
            foreach (var item in jobStatuses)
            {
              replystr += string.Format("jobid={0}, pending={1}, queued={2}" + Environment.NewLine, item.jobid, item.pending, item.queued);
            }
          }
        }
        else
        {
          // With no selection, the client is asked with an empty id, and any returned job id not
          // yet known is added to both the list and the list box.
          JobStatus[] jobStatusesAll = _client.Status("");
          foreach (var item in jobStatusesAll)
          {
            if (!_jobids.Contains(item.jobid))
            {
              _jobids.Add(item.jobid);
              lstJobIds.Items.Add(item.jobid);
            }

            replystr += string.Format("jobid={0}, pending={1}, queued={2}"+ Environment.NewLine, item.jobid, item.pending, item.queued);
          }
        }

        // Covers an empty reply array.
        if (string.IsNullOrWhiteSpace(replystr)) replystr = "No status items received";

        MessageBox.Show(this, replystr, "Status reply");
      }
      catch (Exception exception)
      {
        MessageBox.Show(this, exception.ToString(), "Error Request Job Status");
      }
    }
    #endregion
  }
}
