/*
 * Reads the header and channel data of an acquisition file through the native CVTTURBO.DLL reader
 * and keeps the header values in fields. Each header method opens the file by path, queries values
 * with dfaGetAcqInfo or dfaGetChanInfo, then calls Close, so no handle is held between calls.
 * OpenFile(string) must succeed once before channellist, because it sets Open. Changed compares a
 * fresh read with the stored values, while Refresh overwrites them. String values are read in two
 * steps: first their length, then a byte buffer of that length.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using cvtTurbo; // For cvtTurbo.dll

namespace VScope
{
	class cvtTurboAccessor
    {
        /// <summary>
        /// Set true by the first successful open and never cleared by Close, so it records that a
        /// header has been read rather than that a handle is live.
        /// </summary>
        bool Open;
        /// <summary>
        /// Holds the value from the latest dfaOpen. A negative value is an error code, which is
        /// cast to dfaErrorT for exception messages.
        /// </summary>
        int Handle;
        internal int NumChans;
        internal int NumScans;
        internal int Pretrigger;
        internal double ScanRate;
        internal double PretriggerScanRate;
        internal TreeNode FileNode;

        string Name;
        internal string File;

        /// <summary>
        /// The path is passed as a NUL-terminated ASCII byte array, as built by every caller here.
        /// </summary>
        [DllImport("CVTTURBO.DLL")]
        static extern Int32 dfaOpen(byte[] pDescFile, dfaSourceDataT sdtType);
        //If the function is successful, and the dfaSourceDataT type is a *.dfd acquisition descriptor or a *.dft format type, 
        //the return value is a handle to a cvtTurboSession.

        [DllImport("CVTTURBO.DLL")]
        static extern bool dfaClose(Int32 dHdl);

        /// <summary>
        /// These three declarations bind to the same native function and differ only in buffer
        /// type. The caller picks the overload whose buffer matches the info type being queried.
        /// </summary>
        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetAcqInfo(Int32 dHdl, dfaAcqInfoT typeInfo, Int32 lOption, ref double pInfoBuf);

        [DllImport("CVTTURBO.DLL", EntryPoint = "dfaGetAcqInfo")]
        static extern dfaErrorT dfaGetAcqInfo(int dHdl, dfaAcqInfoT typeInfo, int lOption, ref Int32 pInfoBuf);
        //If the function is successful, the return value is 0.

        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetAcqInfo(Int32 dHdl, dfaAcqInfoT typeInfo, Int32 lOption, byte[] pInfoBuf);

        /// <summary>
        /// Channel queries follow the same overload scheme, with the channel index passed in
        /// dwChan.
        /// </summary>
        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetChanInfo(Int32 dHdl, Int32 dwChan, dfaChanInfoT typeInfo, Int32 lOption, byte[] pInfoBuf);
        //If the function is successful, the return value is 0.

        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetChanInfo(Int32 dHdl, Int32 dwChan, dfaChanInfoT typeInfo, Int32 lOption, ref Int32 pInfoBuf);

        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetChanInfo(Int32 dHdl, Int32 dwChan, dfaChanInfoT typeInfo, Int32 lOption, ref double pInfoBuf);

        /// <summary>
        /// Fills pDataBuf with up to dwScanReq values of channel dwChan, starting at scan
        /// dwScanOffset, and reports the count in dwScanRet.
        /// </summary>
        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetData(Int32 dHdl, float[] pDataBuf, Int32 dwScanOffset, Int32 dwScanReq, ref Int32 dwScanRet, Int32 dwChan);

        [DllImport("CVTTURBO.DLL")]
        static extern dfaErrorT dfaGetLastErrorCode(Int32 dHdl);
        
        /// <summary>
        /// Leaves File and Name unset and Open false, so channellist throws until OpenFile(string)
        /// has run.
        /// </summary>
        internal cvtTurboAccessor() 
        {
            Open = false;
            Handle = 0;
            NumChans = 0;
            NumScans = 0;
            Pretrigger = 0;
            ScanRate = 0;
        }

        /// <summary>
        /// Reads the header at once, so exceptions from OpenFile propagate out of the constructor.
        /// </summary>
        internal cvtTurboAccessor(string FileName) 
        {
            Open = false;
            Handle = 0;
            NumChans = 0;
            NumScans = 0;
            Pretrigger = 0;
            ScanRate = 0;
            File = FileName;

            OpenFile(FileName);
        }

        /// <summary>
        /// Reopens by the stored File without the Open guard and without reading the header.
        /// Callers must check Handle themselves.
        /// </summary>
        internal void OpenFile()
        {
            // ASCII encoding turns any non-ASCII character into '?', and the appended "\0"
            // terminates the string for the native call.
            byte[] buffer = UTF8Encoding.ASCII.GetBytes(File + "\0");
            Handle = dfaOpen(buffer, dfaSourceDataT.dfaSourceData_File_Descriptor);
        }

        internal void OpenFile(string FileName)
        {
            if (Open)
            {
                throw new Exception("Must close the file before opening a new one");
            }

            byte[] buffer = UTF8Encoding.ASCII.GetBytes(FileName + "\0");
            Handle = dfaOpen(buffer, dfaSourceDataT.dfaSourceData_File_Descriptor);
            // A negative handle means dfaOpen failed, and its value is the error code.
            if (Handle < 0)
            {
                throw new Exception(((dfaErrorT)Handle).ToString());
            }

            Open = true;
            // One int and one double holder are reused for every query below.
            Int32 iHolder = 0;
            double dHolder = 0;

            // The length is queried first so the path buffer can be sized exactly.
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path_Length, 0, ref iHolder);
            byte[] abName = new byte[iHolder];
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path, abName.Length, abName);
            Name = UTF8Encoding.ASCII.GetString(abName);
            abName = null;

            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Chans, 0, ref iHolder);
            NumChans = iHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Scans, 0, ref iHolder);
            NumScans = iHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Start_Rate_Hz, 0, ref dHolder);
            ScanRate = dHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scan_Rate_Hz, 0, ref dHolder);
            PretriggerScanRate = dHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scans, 0, ref iHolder);
            Pretrigger = iHolder;

            // Releases the native handle but leaves Open true, which channellist relies on.
            Close();
        }

        /// <summary>
        /// Reopens the file and compares path, channel count, scan count, both rates and pretrigger
        /// with the values stored at the last open or Refresh. The stored values are left as they
        /// were, so repeated calls keep reporting a change until Refresh runs. A file that no longer
        /// opens counts as changed.
        /// </summary>
        internal Boolean Changed()
        {
            // Every comparison runs without an early return, so the handle is always closed before
            // the result is returned.
            bool Changed = false;

            byte[] buffer = UTF8Encoding.ASCII.GetBytes(File + "\0");
            Handle = dfaOpen(buffer, dfaSourceDataT.dfaSourceData_File_Descriptor);
            if (Handle < 0)
            {
                // There is no handle to close when dfaOpen fails.
                return true;
            }

            Open = true;
            Int32 iHolder = 0;
            double dHolder = 0;

            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path_Length, 0, ref iHolder);
            byte[] abName = new byte[iHolder];
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path, abName.Length, abName);
            // The path is decoded the same way as in OpenFile, so an unchanged path compares equal
            // byte for byte.
            if (Name != UTF8Encoding.ASCII.GetString(abName))
            {
                Changed = true;
            }
            abName = null;

            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Chans, 0, ref iHolder);
            if (NumChans != iHolder)
            {
                Changed = true;
            }
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Scans, 0, ref iHolder);
            if (NumScans != iHolder)
            {
                Changed = true;
            }
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Start_Rate_Hz, 0, ref dHolder);
            if (ScanRate != dHolder)
            {
                Changed = true;
            }
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scan_Rate_Hz, 0, ref dHolder);
            if (PretriggerScanRate != dHolder)
            {
                Changed = true;
            }
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scans, 0, ref iHolder);
            if (Pretrigger != iHolder)
            {
                Changed = true;
            }

            Close();
            return Changed;
        }

        /// <summary>
        /// Repeats the header read of OpenFile(string) using the stored File and without the Open
        /// guard. Afterwards Changed reports false until the file differs again.
        /// </summary>
        internal void Refresh()
        {
            byte[] buffer = UTF8Encoding.ASCII.GetBytes(File + "\0");
            Handle = dfaOpen(buffer, dfaSourceDataT.dfaSourceData_File_Descriptor);
            if (Handle < 0)
            {
                throw new Exception(((dfaErrorT)Handle).ToString());
            }

            Open = true;
            Int32 iHolder = 0;
            double dHolder = 0;

            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path_Length, 0, ref iHolder);
            byte[] abName = new byte[iHolder];
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_File_Path, abName.Length, abName);
            Name = UTF8Encoding.ASCII.GetString(abName);
            abName = null;

            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Chans, 0, ref iHolder);
            NumChans = iHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Number_Scans, 0, ref iHolder);
            NumScans = iHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Start_Rate_Hz, 0, ref dHolder);
            ScanRate = dHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scan_Rate_Hz, 0, ref dHolder);
            PretriggerScanRate = dHolder;
            dfaGetAcqInfo(Handle, dfaAcqInfoT.dfaAcqInfo_Pretrigger_Scans, 0, ref iHolder);
            Pretrigger = iHolder;

            Close();
        }

        internal Scope.Channel[] channellist()
        {
            if (!Open)
            {
                throw new Exception("Must first open a file to get the channel list"); 
            }

            // Reopens by the stored File path, because OpenFile(string) closes the handle once the
            // header is read.
            OpenFile();
            if (Handle < 0)
            {
                throw new Exception(((dfaErrorT)Handle).ToString());
            }
            // Each element is a FileChannel holding a back reference to this accessor, typed as
            // Scope.Channel.
            Scope.Channel[] Channels = new FileChannel[NumChans];
            Int32 iHolder = 0;
            double dHolder = 0;
            for (int i = 0; i < NumChans; ++i)
            {
                Channels[i] = new FileChannel(this, i);
                // Names are read in two steps, length then text, like the file path.
                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Name_Length, 0, ref iHolder);
                byte[] abText = new byte[iHolder];
                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Name, iHolder, abText);
                Channels[i].Name = UTF8Encoding.ASCII.GetString(abText);

                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Unit_String_Length, 0, ref iHolder);
                abText = new byte[iHolder];
                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Unit_String, iHolder, abText);
                Channels[i].Units = UTF8Encoding.ASCII.GetString(abText);
                // NUL characters are stripped from the units only. Names keep whatever bytes the
                // DLL returned.
                Channels[i].Units = Channels[i].Units.Replace("\0", "");

                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Type, 0, ref iHolder); 
                // Any nonzero channel type maps to Analog, and zero maps to Digital.
                if (iHolder != 0)
                {
                    Channels[i].Type = ChannelTypes.Analog;
                }
                else 
                {
                    Channels[i].Type = ChannelTypes.Digital;
                }
                
                Channels[i].AcqName = Name;
                Channels[i].DeviceName = File;
                Channels[i].Status = true;
                // ScanListIndex and Tag both hold the channel index. For example, the third
                // channel gets ScanListIndex 2 and Tag "2".
                Channels[i].ScanListIndex = i;

                // The range comes from the channel's high and low voltage values.
                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_High_V, 0, ref dHolder);
                Channels[i].Range.High = dHolder;
                dfaGetChanInfo(Handle, i, dfaChanInfoT.dfaChan_Low_V, 0, ref dHolder);
                Channels[i].Range.Low = dHolder;

                Channels[i].Tag = i.ToString();
            }

            Close();
            return Channels;
        }

        /// <summary>
        /// Returns values for scans start up to but not including end, read through the current
        /// Handle. For example, start 100 and end 150 requests 50 scans, and if only 30 come back
        /// the array is trimmed to 30. If end is less than start, the array allocation throws
        /// OverflowException.
        /// </summary>
        internal float[] ChannelData(int channel, int start, int end)
        {
            float[] adBuffer = new float[end - start];
            int scansRead = 0;
            // dfaGetData reads into the buffer from scan offset start and reports in scansRead how
            // many scans it filled.
            dfaGetData(Handle, adBuffer, start, end - start, ref scansRead, channel);
            // Trims the result so its length always equals the number of scans actually read.
            if (scansRead < (end - start))
            {
                float[] adTmpBuffer = new float[scansRead];
                Array.Copy(adBuffer, 0, adTmpBuffer, 0, scansRead);
                adBuffer = adTmpBuffer;
                adTmpBuffer = null;
            }

            return adBuffer;
        }

        /// <summary>
        /// Only releases the native handle. Open and Handle keep their values.
        /// </summary>
        internal void Close()
        {
            dfaClose(Handle);
        }
	}
}
