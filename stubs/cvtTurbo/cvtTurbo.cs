// A small working stand-in for the recorded-file reader library (cvtTurbo), written from its callers
// (006_VScope/src/cvtTurboAccessor.cs): the enums it passes to the native CVTTURBO.DLL stand-in built
// from cvtturbo.c. The values must match the ones in cvtturbo.c.
namespace cvtTurbo
{
    public enum dfaSourceDataT
    {
        dfaSourceData_File_Descriptor = 0
    }

    public enum dfaErrorT
    {
        dfaError_None = 0,
        dfaError_File_Not_Found = -1,
        dfaError_File_Malformed = -2,
        dfaError_Bad_Handle = -3,
        dfaError_Bad_Channel = -4,
        dfaError_Bad_Info = -5,
        dfaError_Out_Of_Memory = -6
    }

    public enum dfaAcqInfoT
    {
        dfaAcqInfo_File_Path_Length = 0,
        dfaAcqInfo_File_Path = 1,
        dfaAcqInfo_Number_Chans = 2,
        dfaAcqInfo_Number_Scans = 3,
        dfaAcqInfo_Start_Rate_Hz = 4,
        dfaAcqInfo_Pretrigger_Scans = 5,
        dfaAcqInfo_Pretrigger_Scan_Rate_Hz = 6
    }

    public enum dfaChanInfoT
    {
        dfaChan_Name_Length = 0,
        dfaChan_Name = 1,
        dfaChan_Unit_String_Length = 2,
        dfaChan_Unit_String = 3,
        dfaChan_Type = 4,
        dfaChan_High_V = 5,
        dfaChan_Low_V = 6
    }
}
