/*
 * Event data for one report: an ID byte and a buffer, both fixed at construction.
 */
using System;
using System.Security.Cryptography;
using System.Management;

public class Report : EventArgs
{
	public readonly byte reportID;
	public readonly byte[] reportBuff;
	public Report(byte id, byte[] arrayBuff)
	{
		reportID = id;
		this.reportBuff = arrayBuff;
	}
}
