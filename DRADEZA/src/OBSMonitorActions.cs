/*
 * Shows queued documents in a grid and lets the user delete or resend the checked ones.
 * GetMessages reads every message in the configured queue and keeps only some of them in
 * ListOfMessage: documents that are ignored and owned by OBSPluginProcessingLAD, documents owned
 * by OBSPluginProcessingBarCodePro or OBSPluginOutputFtp, and documents past the configured retry
 * count. FillMessagesGrid then adds one row per kept message, in the same order. Column 0 holds
 * the check box, and the actions map grid row j to ListOfMessage[j], so the grid is reloaded from
 * that list after every change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Messaging;
using System.IO;
using OPI;

namespace DRADEZA
{
    public class OBSMonitorActions
    {
        private DataGridView messageGrid;
        private string Qname = string.Empty;
        /// <summary>
        /// Messages kept by the last GetMessages call, in grid row order. Each carries its queue
        /// message Id for ReceiveById.
        /// </summary>
        List<MSQDocument> ListOfMessage = new List<MSQDocument>();


        /// <summary>
        /// Only the grid reference is stored. The grid is filled at once from the queue named in
        /// the MSMQ settings.
        /// </summary>
        public OBSMonitorActions(ref DataGridView DT)
        {
            MSMQConfigurationManager.LoadSettings();
            Qname = MSMQConfigurationManager.oMSMQSettings.QueueName;
            messageGrid = DT;

            GetMessages();
            FillMessagesGrid();
        }

        private void FillMessagesGrid()
        {
            try
            {
                // Rows are cleared first so rows from an older load never remain, which would
                // break the match between row index and list index.
                messageGrid.Rows.Clear();
                int i = 0;
                foreach (MSQDocument msqDocu in ListOfMessage)
                {
                    try
                    {
                        // A row is added before the cells are set, so a failure here leaves its
                        // row part blank; the row still stands for its message.
                        i = messageGrid.Rows.Add();
                        messageGrid.Rows[i].Cells[1].Value = msqDocu.WorkflowName;
                        // Only the file name is shown; the full path is in the tooltip.
                        messageGrid.Rows[i].Cells[2].Value = (new FileInfo(msqDocu.File)).Name;
                        messageGrid.Rows[i].Cells[2].ToolTipText = msqDocu.File;
                        messageGrid.Rows[i].Cells[3].Value = msqDocu.FirstSendDate;
                        messageGrid.Rows[i].Cells[4].Value = msqDocu.LastSendDate;
                        messageGrid.Rows[i].Cells[5].Value = GetErrorMsg(msqDocu.ErrorMsg);
                    }
                    catch { }
                }

                messageGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                messageGrid.Refresh();
            }
            catch (Exception e)
            {
                LogFileManager.Error(e.Message, GetType(), e);
            }
        }

        private void GetMessages()
        {
            try
            {
                ListOfMessage.Clear();
                MessageQueue msgqueue = new MessageQueue(Qname);
                msgqueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string), typeof(byte[]) });

                System.Messaging.Message[] allMessages = msgqueue.GetAllMessages();
                // The 20 is replaced straight away by the configured limit. A document is kept
                // when its TryTimes is above that limit, whatever its owner.
                int maxTryTimes = 20;
                //set Maxtries time with the configured value
                maxTryTimes = MSMQConfigurationManager.oMSMQSettings.MaxTryTimes;
                foreach (System.Messaging.Message msg in allMessages)
                {

                    try
                    {
                        // A body that cannot be read as MSQDocument is dropped by the empty catch,
                        // so that message never appears in the grid.
                        MSQDocument msqDocu = ObjectXMLSerializer<MSQDocument>.XmlToObject(msg.Body.ToString());
                        if ((msqDocu.IsIgnored && msqDocu.SourceOwner == "OBSPluginProcessingLAD") || msqDocu.SourceOwner == "OBSPluginProcessingBarCodePro" || msqDocu.SourceOwner == "OBSPluginOutputFtp" || msqDocu.TryTimes > maxTryTimes)
                        {
                            msqDocu.ID = msg.Id;
                            ListOfMessage.Add(msqDocu);
                        }
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                LogFileManager.Error("", GetType(), e);
            }
        }

        /// <summary>
        /// Does nothing unless a row is checked. After a Yes answer it removes the checked
        /// messages, deletes their files and reloads the grid.
        /// </summary>
        public void ExecuteDeleteAction()
        {
            try
            {
                if (!IsLineChecked())
                    return;
                // DialogResult.Yes converts to "Yes", so this upper-case comparison matches only
                // the Yes button.
                if (MessageBox.Show(I18n._("DeleteDoc.Question"), I18n._("Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "YES")
                {
                    // check if rows are checked then delete them
                    DeleteSelectedMessages();
                    GetMessages();
                    FillMessagesGrid();
                }
            }
            catch (Exception e)
            {
                LogFileManager.Error("", GetType(), e);
            }
        }
        /// <summary>
        /// For each checked row, ReceiveById takes the message off the queue. Ignored documents
        /// then have their file moved by MovetoScanFolder, and the others are queued again through
        /// MSMQsender with the same label. An exception on any row stops the loop and skips the
        /// reload, so the grid keeps its old rows until the next refresh.
        /// </summary>
        public void ExecuteSendAction()
        {
            try
            {
                if (!IsLineChecked())
                    return;
                MessageQueue msgqueue = new MessageQueue(Qname);
                msgqueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string) });
                for (int j = 0; j < messageGrid.Rows.Count; j++)
                {
                    // check if row is checked     
                    if (messageGrid.Rows[j].Cells[0].Value != null)
                    {
                        if ((bool)messageGrid.Rows[j].Cells[0].Value)
                        {
                            System.Messaging.Message msg = new System.Messaging.Message();
                            msg = msgqueue.ReceiveById(ListOfMessage[j].ID);
                            MSQDocument msqDocucheked = ListOfMessage[j];
                            if (msqDocucheked.IsIgnored)
                            {
                                MovetoScanFolder(msqDocucheked);
                            }
                            else
                            {
                                new MSMQsender().ResendDocumentToMSMQ(msqDocucheked, msg.Label, true, string.Empty);
                            }
                        }
                    }
                }
                GetMessages();
                FillMessagesGrid();
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }
        /// <summary>
        /// Moves a document's file up one folder. Nothing happens when the source file is missing,
        /// and errors such as an existing destination are logged.
        /// </summary>
        private void MovetoScanFolder(MSQDocument msqDocucheked)
        {
            try
            {
                // origLastPath keeps the leading backslash. For C:\in\doc.pdf it is \doc.pdf,
                // which gives destPath C:\in\cancel\doc.pdf and destPath2 C:\in\doc.pdf, so the
                // file moves out of cancel into its folder.
                string origLastPath = msqDocucheked.File.Substring(msqDocucheked.File.LastIndexOf('\\'));
                string destPath = msqDocucheked.File.Substring(0, msqDocucheked.File.LastIndexOf('\\')) + "\\cancel" + origLastPath;
                string destPath2 = msqDocucheked.File.Substring(0, msqDocucheked.File.LastIndexOf('\\')) + origLastPath;
                if (msqDocucheked.SourceOwner == "OBSPluginProcessingLAD"
                    || msqDocucheked.SourceOwner == "OBSPluginProcessingBarCodePro"
                    || msqDocucheked.SourceOwner == "OBSPluginOutputFtp")
                {
                    // For these owners the stored path itself is the source, and the target is the
                    // parent of its directory: C:\in\cancel\doc.pdf goes to C:\in\doc.pdf.
                    destPath = msqDocucheked.File; destPath2 = new DirectoryInfo(new FileInfo(msqDocucheked.File).DirectoryName).Parent.FullName + origLastPath;
                }
                FileInfo file = new FileInfo(destPath);
                if (file.Exists)
                {
                    file.MoveTo(destPath2);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }

        /// <summary>
        /// Removes each checked message from the queue and passes its file path to
        /// Utility.DeleteFile and Utility.DeleteFileFromCancel. A row that fails is skipped
        /// silently. Returns true even when rows failed, and false only when something outside the
        /// per-row try throws.
        /// </summary>
        private bool DeleteSelectedMessages()
        {
            try
            {
                MessageQueue msgqueue = new MessageQueue(Qname);
                msgqueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string) });
                for (int j = 0; j < messageGrid.Rows.Count; j++)
                {
                    // check if row is checked     
                    if (messageGrid.Rows[j].Cells[0].Value != null)
                    {
                        if ((bool)messageGrid.Rows[j].Cells[0].Value)
                        {
                            System.Messaging.Message msg = new System.Messaging.Message();
                            try
                            {
                                // The document is rebuilt from the received message body, not from
                                // ListOfMessage, so the path comes from the queue's copy.
                                msg = msgqueue.ReceiveById(ListOfMessage[j].ID);
                                MSQDocument msqDoc = ObjectXMLSerializer<MSQDocument>.XmlToObject(msg.Body.ToString());
                                Document doc = new Document(msqDoc);
                                // delete the file
                                Utility.DeleteFile(doc.File);
                                Utility.DeleteFileFromCancel(doc.File);
                            }
                            catch
                            { }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message, GetType(), ex);
                return false;
            }
        }
        /// <summary>
        /// Returns true at the first row whose check-box cell holds true. A null cell counts as
        /// unchecked.
        /// </summary>
        private bool IsLineChecked()
        {
            try
            {
                //detect if any documents are checked 
                for (int j = 0; j < messageGrid.Rows.Count; j++)
                {
                    if (messageGrid.Rows[j].Cells[0].Value != null)
                    {
                        if ((bool)messageGrid.Rows[j].Cells[0].Value)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message, GetType(), ex);
                return false;
            }
        }
        /// <summary>
        /// Turns a known error code, matched ignoring case, into localized text; any other code is
        /// returned unchanged. For example "ftp_e2" gives the Err_UploadFTP text. A null code makes
        /// ToUpper throw, and the catch returns null.
        /// </summary>
        private String GetErrorMsg(String ErrorCode)
        {
            String ValueCode="";
            try
            {
                String ErrorCodeTmp = ErrorCode.ToUpper();
                switch (ErrorCodeTmp)
                {
                    case "FTP_E1":
                        ValueCode = I18n._("Err_AcessFTP");
                        break;
                    case "FTP_E2":
                        ValueCode = I18n._("Err_UploadFTP");
                        break;
                    case "DDS":
                        ValueCode = I18n._("Err_DDS");
                        break;
                    case "IVI":
                        ValueCode = I18n._("Err_IVI");
                        break;
                    default:
                        ValueCode = ErrorCode;
                        break;
                }
            }
            catch
            {
                ValueCode = ErrorCode;
            }
            return ValueCode;

        }
        /// <summary>
        /// Reloads only when the grid's row count differs from the total number of queue messages
        /// and no row is checked. The queue total includes messages that GetMessages filters out,
        /// and the check keeps a refresh from wiping a pending selection.
        /// </summary>
        public void Refresh()
        {
            try
            {
                int nbElementsInGrid = messageGrid.Rows.Count;
                MessageQueue msgqueue = new MessageQueue(Qname);
                msgqueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(string), typeof(byte[]) });
                int nbElementsInQeue = msgqueue.GetAllMessages().Length;
                if (nbElementsInGrid != nbElementsInQeue)
                {
                    if (!IsLineChecked())
                    {
                        GetMessages();
                        FillMessagesGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message, GetType(), ex);
            }
        }
    }
}
