/*
 * Declares the event delegates and the GUID-tagged interfaces through which COM clients drive a
 * scope component. Channel, range, restriction and acquisition interfaces describe the data a
 * client passes in. IScope and IScope2 declare the operations, and the dispatch interfaces
 * describe the events raised back. The interfaces declare no call order of their own.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace VScope
{
	#region Events
	// Delegates
	public delegate void StartEventHandler(object sender, StartEventArgs e);
	public delegate void StopEventHandler(object sender, StopEventArgs e);
	public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
	public delegate void TriggerEventHandler(object sender, TriggerEventArgs e);
	/// <summary>
	/// The record, auto-rearm and closing delegates reuse StopEventArgs rather than having argument
	/// types of their own.
	/// </summary>
	public delegate void RecordEventHandler(object sender, StopEventArgs e);
	public delegate void AutoRearmEventHandler(object sender, StopEventArgs e);
	public delegate void OnClosing(object sender, StopEventArgs e);
	#endregion
	#region Interfaces
	[GuidAttribute("14D3DE6B-A536-4ac9-9BA9-57D2DA708758")]
	public interface IScanListChannel
	{
		string Name {get; set;}
		string DeviceName {get; set;}
		string AcqName {get; set;}
		string Units {get; set;}
		/// <summary>
		/// Range uses the ChannelRange type nested in Scope, not IChannelRange.
		/// </summary>
		Scope.ChannelRange Range {get; set;}
		ChannelTypes Type {get;set;}
		bool Status {get; set;}
		int TypeNumber {get; set;}
	}

	[GuidAttribute("4B4D4EF9-C346-42be-B292-ED1C0C780BAC")]
	public interface IChannelRange
	{
		double Low {get; set;}
		double High {get; set;}
	}

	[GuidAttribute("2D2E6739-9D2D-4cde-9138-3642FDB64E37")]
	public interface IScope
	{
		/// <summary>
		/// These operations return int rather than void, and the meaning of the value is left to
		/// the implementing class.
		/// </summary>
		int InitScope(String ScopeTitle, Restrictions AuthRestrictions);
		int AddChannel(Scope.ScanListChannel Channel);
		/// <summary>
		/// The channel and data arrays are passed by ref, so the callee may replace the caller's
		/// array reference.
		/// </summary>
		int AddChannels(ref Scope.ScanListChannel[] Channel);
		int InitializeAcqSettings(Scope.AcquisitionSettings AcqSettings);
		int StartScope();
		int AddData(ref float[] Data, int Scans);
		int StopScope();
		int RemoveAllChannels();
		int ModifyChannelList(ref Scope.ScanListChannel[] Channels);
		int CloseScope();
		String Serialize();
		/// <summary>
		/// AntiSerialize takes a String, the same type that Serialize returns.
		/// </summary>
		int AntiSerialize(String Settings);
		bool Visible {get; set;}
		bool AutoRearm {get; set;}
		bool Record {get; set;}
		/// <summary>
		/// Charting has only a getter, so callers can read it but not set it.
		/// </summary>
		bool Charting {get;}
		bool TriggerEnabled {get; set;}
	}

	/// <summary>
	/// IScope2 derives from IScope, so any implementer must also supply every IScope member.
	/// </summary>
	[GuidAttribute("E6947173-867D-4a60-A277-F56B36E6235F")]
	public interface IScope2 : IScope
	{
		int OpenFile(string filename);
	}

	/// <summary>
	/// IDispatch lets late-bound COM clients receive these events.
	/// </summary>
	[InterfaceType( ComInterfaceType.InterfaceIsIDispatch ),
		GuidAttribute("8E6DDEBC-461E-466f-967C-7EF3144762E7")]
	public interface IScopeEvents
	{
		void StartPressed (object sender, StartEventArgs e );
		void StopPressed (object sender, StopEventArgs e );
		void ErrorThrown (object sender, ErrorEventArgs e);
		void TriggerPressed (object sender, TriggerEventArgs e);
	}

	[InterfaceType( ComInterfaceType.InterfaceIsIDispatch ),
		GuidAttribute("39BB5F32-FBD0-4172-8AF5-486196C57C11")]
	public interface IScopeEvents2 : IScopeEvents
	{
		/// <summary>
		/// COM interop does not carry inherited interface members into the exported interface, so
		/// the four base events are redeclared with new to appear in IScopeEvents2 itself.
		/// </summary>
		new void StartPressed (object sender, StartEventArgs e );
		new void StopPressed (object sender, StopEventArgs e );
		new void ErrorThrown (object sender, ErrorEventArgs e);
		new void TriggerPressed (object sender, TriggerEventArgs e);
		void RecordPressed (object sender, StopEventArgs e);
		void Closing ( object sender, StopEventArgs e);
		void AutoRearmPressed (object sender, StopEventArgs e);
	}

	[GuidAttribute("F322786D-ED22-4673-9B9E-088D8C791D8C")]
	public interface IErrorEventArgs
	{
		int ErrorCode {get;}
	}

	[GuidAttribute("8DD60A17-05EE-46af-9BC6-5F4538589F95")]
	public interface IRestrictions
	{
		int NumDisplays {get; set;}
		/// <summary>
		/// NumTraces and CursorType are bytes, limiting them to 0 through 255, while the other
		/// counts are ints.
		/// </summary>
		byte NumTraces {get; set;}
		byte CursorType {get; set;}
		int OptMsk {get; set;}
		int MaxScans {get; set;}
		bool ClipboardCopy {get; set;}
	}

	[GuidAttribute("B11CF731-B211-4d6c-BC1C-5DA5DAEA2E71")]
	public interface IAcquisitionSettings
	{
		int numScans {get; set;}
		int Prescans {get; set;}
		double uSecondsBetweenUpdates {get; set;}
		int HWTrigIndex {get; set;}
		bool InSimMode {get; set;}
		// Averaging Mode added 2/22/2005
		bool InAvgMode {get; set;}
		int AvgAmount {get; set;}
		// TimeLabel added 06/07/05
		string TimeLabel {get;set;}
	}

	[GuidAttribute("077F707E-9132-42cd-9BFB-02BF23362ABC")]
	public interface IStartEventArgs
	{
		bool Record{get; set;}
	}

	/// <summary>
	/// IStopEventArgs and ITriggerEventArgs declare no members and add only a GUID-tagged interface
	/// type.
	/// </summary>
	[GuidAttribute("56C41701-5D9E-4A0C-843D-68F2EEBDE744")]
	public interface IStopEventArgs
	{
	}

	[GuidAttribute("F5F6927B-2CC0-41D6-A7FB-398F6DCDD842")]
	public interface ITriggerEventArgs
	{
	}
	#endregion
}
