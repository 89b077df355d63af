namespace VScope
{
    class FileChannel : Scope.Channel
    {
        cvtTurboAccessor myFile;
        int index;
        internal int xmax, xmin, interval;
        int m_Limited;
        internal FileChannel(cvtTurboAccessor file, int index)
        {
            myFile = file;
            this.index = index;
            // interval starts at int.MaxValue and the x bounds at zero until a caller sets them;
            // the scan cap starts at -1, meaning unlimited.
            this.interval = int.MaxValue;
            this.xmax = 0;
            this.xmin = 0;
            this.m_Limited = -1;
        }
        internal FileChannel Clone()
        {
            // The copy shares the same accessor and channel index, so opening or closing the file
            // through one channel affects the other.
            FileChannel fc = new FileChannel(myFile, index);
            fc.acest = acest;
            fc.AcqName = AcqName;
            fc.dcest = dcest;
            fc.DeviceName = DeviceName;
            fc.FreqPeak = FreqPeak;
            fc.Name = Name;
            fc.Node = Node;
            fc.PowerPeak = PowerPeak;
            fc.Range = Range;
            fc.ScanListIndex = ScanListIndex;
            fc.Status = Status;
            fc.Tag = Tag;
            fc.thdNoise = thdNoise;
            fc.Type = Type;
            fc.TypeNumber = TypeNumber;
            fc.Units = Units;
            fc.Value = Value;
            fc.MaxScans = MaxScans;
            return fc;
        }
        internal cvtTurboAccessor File { get { return myFile; } set { myFile = value; } }
        /// <summary>
        /// Changed is checked before OpenFile, so the result reflects the file's state prior to
        /// this update; it returns true only when no change was reported, and the file stays open
        /// until EndUpdate.
        /// </summary>
        internal bool BeginUpdate() { bool ret = myFile.Changed(); myFile.OpenFile(); return (!ret); }
        internal void EndUpdate() { myFile.Close(); }
        /// <summary>
        /// returns the channel data for this triggered data set
        /// </summary>
        /// <param name="start">the start point</param>
        /// <param name="end">the last point not included in the result; no scan from NumScans on is read</param>
        /// <returns>the requested data in an array</returns>
        internal float[] GetData(int start, int end) { return myFile.ChannelData(index, start, System.Math.Max(start, System.Math.Min(end, NumScans))); }
        /// <summary>
        /// How many total scans are there in the file, capped by MaxScans when it is set.
        /// </summary>
        internal int NumScans { get { return MaxScans > 0 && MaxScans < myFile.NumScans ? MaxScans : myFile.NumScans; } }
        internal int Pretrigger { get { return myFile.Pretrigger; } }
        internal double PretriggerScanRate { get { return myFile.PretriggerScanRate; } }
        /// <summary>
        /// The regular scan rate
        /// </summary>
        internal double ScanRate { get { return myFile.ScanRate; } }
        internal int MaxScans { get { return m_Limited; } set { m_Limited = value; } }
        internal float[] transformdata;
    }
}
