/*
 * Declares DCIconList, an enum with no access modifier (so internal) whose members carry explicit
 * values running without gaps from 0 to 47, and tags it with a GUID attribute for COM interop.
 */
using System.Runtime.InteropServices;

namespace VScope
{
	#region enum DCIconList
	/// <summary>
	/// Summary description for DCIconList.
	/// </summary>
	[GuidAttribute("461CD5C0-2359-4996-935B-7E6B11F9E690")]
	enum DCIconList
	{
		iidUnknown = 0,
			iidSystem = 1,
			iidComputer = 2,
			iidStarts = 3,
			iidStops = 4,
			iidFolderClosed = 5,
			iidFolderOpen = 6,
			iidBoardDevice = 7,
			iidBookDevice = 8,
			iidWaveDevice = 9,
			iidExpansionBoard = 10,
			iidExpansionModule = 11,
			iidInputChannel = 12,
			iidInputChannelGrey = 13,
			iidOutputChannel = 14,
			iidWaveformChannel = 15,
			iidPort = 16,
			iidCounterChannel = 17,
			iidTimerChannel = 18,
			iidBaseChannel = 19,
			iidClockMaster = 20,
			iidFileSystem = 21,
			iidToFile = 22,
			iidFromFile = 23,
			iidDataAccess = 24,
			iidDataConversion = 25,
			iidDataSignal = 26,
			iidConfig = 27,
			iidDataStore = 28,
			iidAcq = 29,
			iidSine = 30,
			iidFile = 31,
			/// <summary>
			/// The sixteen trace members hold 32 through 47, so trace n has value 31 + n; for
			/// example iidTrace1 is 32 and iidTrace16 is 47.
			/// </summary>
			iidTrace1 = 32,
			iidTrace2 = 33,
			iidTrace3 = 34,
			iidTrace4 = 35,
			iidTrace5 = 36,
			iidTrace6 = 37,
			iidTrace7 = 38,
			iidTrace8 = 39,
			iidTrace9 = 40,
			iidTrace10 = 41,
			iidTrace11 = 42,
			iidTrace12 = 43,
			iidTrace13 = 44,
			iidTrace14 = 45,
			iidTrace15 = 46,
			iidTrace16 = 47
	}
	#endregion
}
