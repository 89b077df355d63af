/*
 * Plain COM-visible property bag of six limits or options. Every property reads and writes its
 * backing field directly, with no validation. NumTraces and CursorType are bytes, so their range
 * is 0..255 by type alone.
 */
using System.Runtime.InteropServices;
namespace VScope
{
    [GuidAttribute("C3C20227-8FAF-49db-B748-7AA144626690")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Restrictions : IRestrictions 
    {
        private int m_NumDisplays;
        private byte m_NumTraces;
        private byte m_CursorType;
        private int m_OptMsk;
        private int m_MaxScans;
        private bool m_ClipboardCopy;

        public int NumDisplays
        {
            get
            {return m_NumDisplays;}
            set
            {m_NumDisplays = value;}
        }
     
        public byte NumTraces
        {
            get
            {return m_NumTraces;}
            set
            {m_NumTraces = value;}
        }
     
        public byte CursorType
        {
            get
            {return m_CursorType;}
            set
            {m_CursorType = value;}
        }
     
        public int OptMsk
        {
            get
            {return m_OptMsk;}
            set
            {m_OptMsk = value;}
        }
     
        public int MaxScans
        {
            get
            {return m_MaxScans;}
            set
            {m_MaxScans = value;}
        }
     
        public bool ClipboardCopy
        {
            get
            {return m_ClipboardCopy;}
            set
            {m_ClipboardCopy = value;}
        }
    }
}
