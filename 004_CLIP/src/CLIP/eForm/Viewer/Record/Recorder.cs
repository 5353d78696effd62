/*
 * Records audio to numbered WAV files through MCI string commands, one recording at a time. The
 * constructor creates the temp folder if needed and fixes a timestamp base name for the instance.
 * StartRecord opens a new waveaudio device under a fixed alias and starts recording. StopRecord
 * stops it, saves it under the base name plus an index, and closes the alias. Failures store a
 * message that GetLastErrorMessage returns, and _isRecord keeps the two calls paired.
 */
using System;
using System.IO;

namespace CLIP.eForm.Viewer.Record
{
    class Recorder
    {
        public const string fileExtension = "wav";
        /// <summary>
        /// Every MCI command below addresses the device through this alias, and all instances share
        /// it.
        /// </summary>
        private const string mciRecordName = "eFormRecordFile";
        private string _lastErrorMessage = string.Empty;
        private bool _isRecord = false;
        private string _fileName = string.Empty;
        /// <summary>
        /// Suffix added to the base name, starting at 1. It advances after each successful stop
        /// while _isOverwrite is false.
        /// </summary>
        private int _fileIndex = 1;
        private bool _isOverwrite = false;

        public bool IsRecord { get { return _isRecord; } }
        public bool IsOverwrite { get { return _isOverwrite; } }

        public Recorder()
        {
            if (!Directory.Exists(GetDataTempFolder()))
            {
                Directory.CreateDirectory(GetDataTempFolder());
            }

            _fileName = GetCurrentRecordFileName();
        }

        public bool StartRecord()
        {
            bool returnFlag = true;

            if (!_isRecord)
            {
                // Open wav file.
                int mciReturnFlag = MCI.mciSendString("open new type waveaudio alias " + mciRecordName, null, 0, IntPtr.Zero);

                if (mciReturnFlag == MCI.MCI_OK)
                {
                    mciReturnFlag = MCI.mciSendString("record " + mciRecordName, null, 0, IntPtr.Zero);

                    if (mciReturnFlag == MCI.MCI_OK)
                    {
                        _isRecord = true;
                    }
                    else
                    {
                        returnFlag = false;
                        // Closes the alias that was just opened, so a later StartRecord can open
                        // it again.
                        MCI.mciSendString("close " + mciRecordName, null, 0, IntPtr.Zero);
                    }
                }
                else
                {
                    returnFlag = false;
                }

                if (!returnFlag)
                {
                    // mciReturnFlag holds the code of whichever command failed, open or record.
                    _lastErrorMessage = MCI.GetMCIErrorMessage(mciReturnFlag);
                }
            }
            else
            {
                returnFlag = false;
                // A second start during recording fails without sending any MCI command.
                _lastErrorMessage = Resource.msg_record_04;
            }

            return returnFlag;
        }

        public string StopRecord()
        {
            string returnValue = string.Empty;

            if (_isRecord)
            {
                bool returnFlag = true;

                // Stop record file.
                int mciReturnFlag = MCI.mciSendString("stop " + mciRecordName, null, 0, IntPtr.Zero);

                if (mciReturnFlag == MCI.MCI_OK)
                {
                    _isRecord = false;
                    string saveFileName = _fileName;
                    // The index is read before it is incremented. With index 2 the file becomes
                    // <base>_2.wav, and the next stop writes _3.
                    saveFileName += string.Format("_{0}", _fileIndex);
                    if (!_isOverwrite) { _fileIndex++; }
                    saveFileName += "." + fileExtension;

                    // The save command wraps this path in quotes, so spaces in the folder path
                    // stay part of one argument.
                    string saveFilePath = GetDataTempFolder() + "\\" + saveFileName;

                    // Save file.
                    mciReturnFlag = MCI.mciSendString("save " + mciRecordName + " \"" + saveFilePath + "\"", null, 0, IntPtr.Zero);

                    if (mciReturnFlag == MCI.MCI_OK)
                    {
                        returnValue = saveFileName;
                    }
                    else
                    {
                        returnFlag = false;
                    }
                }
                else
                {
                    returnFlag = false;
                }

                if (!returnFlag)
                {
                    _lastErrorMessage = MCI.GetMCIErrorMessage(mciReturnFlag);
                }

                // Close record file.
                MCI.mciSendString("close " + mciRecordName, null, 0, IntPtr.Zero);
                _isRecord = false;
            }

            return returnValue;
        }

        private string GetCurrentRecordFileName()
        {
            DateTime datetime = DateTime.Now;
            // Builds the year, then zero-padded month, day, hour, minute and second, then
            // three-digit milliseconds. For example, 9:05:07.042 gives _090507_042 after the date
            // part.
            return string.Format("{0}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}_{6:D3}", datetime.Year, datetime.Month, datetime.Day, datetime.Hour, datetime.Minute, datetime.Second, datetime.Millisecond);
        }

        public string GetLastErrorMessage()
        {
            return _lastErrorMessage;
        }

        public static string GetDataTempFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ClipSoft\ZalraRia.eForm.Viewer\DataTemp";
        }
    }
}
