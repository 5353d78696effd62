/*
 * Shows a small fixed window whose record button toggles a Recorder on and off, and whose list box
 * holds plain path strings seeded from the given entries. Each action updates the list first and
 * then raises the matching path event: a finished recording, a file picked from disk, a list-only
 * removal, or a removal that also deletes the file. Closing the window stops any recording still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Record
{
    /// <summary>
    /// The built-in voice recorder window: records WAV files with Recorder, lists the form's record
    /// files and reports each change (saved recording, deleted file, added local file, removed list
    /// entry) through its events with the file path.
    /// </summary>
    public class RecorderMenu : Form
    {
        public delegate void SaveRecordFileDelegate(string path);
        public delegate void DeleteRecordFileDelegate(string path);
        public delegate void AddLocalFileDelegate(string path);
        public delegate void DeleteListFileDelegate(string path);

        public event SaveRecordFileDelegate SaveRecordFileEvent;
        public event DeleteRecordFileDelegate DeleteRecordFileEvent;
        public event AddLocalFileDelegate AddLocalFileEvent;
        public event DeleteListFileDelegate DeleteListFileEvent;

        private readonly Recorder recorder = new Recorder();
        private readonly ListBox listFiles;
        private readonly Button btnRecord;

        public RecorderMenu(List<RecordFileInfo> recordFiles)
        {
            Text = "음성녹음";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(300, 200);
            btnRecord = new Button { Text = "녹음", Location = new Point(8, 8), Size = new Size(68, 28) };
            Button btnAdd = new Button { Text = "추가", Location = new Point(80, 8), Size = new Size(68, 28) };
            Button btnRemove = new Button { Text = "목록 제거", Location = new Point(152, 8), Size = new Size(68, 28) };
            Button btnDelete = new Button { Text = "삭제", Location = new Point(224, 8), Size = new Size(68, 28) };
            listFiles = new ListBox { Location = new Point(8, 44), Size = new Size(284, 148) };
            // Only each entry's Path is listed, so every item is a string, which RemoveSelected
            // needs when it reads SelectedItem as a string.
            foreach (RecordFileInfo info in recordFiles)
                listFiles.Items.Add(info.Path);
            btnRecord.Click += BtnRecord_Click;
            btnAdd.Click += BtnAdd_Click;
            btnRemove.Click += (s, e) => RemoveSelected(false);
            btnDelete.Click += (s, e) => RemoveSelected(true);
            Controls.AddRange(new Control[] { btnRecord, btnAdd, btnRemove, btnDelete, listFiles });
        }

        /// <summary>
        /// Toggles on recorder.IsRecord: one click starts recording and relabels the button, and
        /// the next click stops it and takes the saved path.
        /// </summary>
        private void BtnRecord_Click(object sender, EventArgs e)
        {
            if (!recorder.IsRecord)
            {
                // A failed start leaves the button label as it was and shows the recorder's last
                // error; either way the click ends there.
                if (recorder.StartRecord())
                    btnRecord.Text = "중지";
                else
                    MessageBox.Show(this, recorder.GetLastErrorMessage(), Text);
                return;
            }
            string path = recorder.StopRecord();
            btnRecord.Text = "녹음";
            // A null or empty path means nothing was saved, so the list and listeners are left
            // alone; the button has already been relabelled in both cases.
            if (string.IsNullOrEmpty(path))
                return;
            listFiles.Items.Add(path);
            if (SaveRecordFileEvent != null)
                SaveRecordFileEvent(path);
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Sound (*.wav;*.mp3)|*.wav;*.mp3" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                listFiles.Items.Add(dlg.FileName);
                if (AddLocalFileEvent != null)
                    AddLocalFileEvent(dlg.FileName);
            }
        }

        /// <summary>Removes the selected entry; with deleteFile the recorded file is deleted too.</summary>
        private void RemoveSelected(bool deleteFile)
        {
            string path = listFiles.SelectedItem as string;
            if (path == null)
                return;
            // Items.Remove takes out the first item equal to the path, so if the path is listed
            // twice, one copy stays.
            listFiles.Items.Remove(path);
            if (deleteFile)
            {
                // The delete event is raised even when the file no longer exists on disk.
                if (File.Exists(path))
                    File.Delete(path);
                if (DeleteRecordFileEvent != null)
                    DeleteRecordFileEvent(path);
            }
            else if (DeleteListFileEvent != null)
                DeleteListFileEvent(path);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The path StopRecord returns is discarded here, so a recording finished by closing
            // raises no SaveRecordFileEvent and is not listed.
            if (recorder.IsRecord)
                recorder.StopRecord();
            base.OnFormClosing(e);
        }
    }
}
