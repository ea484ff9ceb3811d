/*
 * Bit flags for opening a SQLite database, which callers combine with bitwise OR.
 */
using System;

namespace MireZa.DL.SQLite
{
    [Flags]
	public enum SQLiteOpenFlags
	{
		ReadOnly = 1, 
		ReadWrite = 2, 
		Create = 4, 
		NoMutex = 0x8000, 
		FullMutex = 0x10000,
		SharedCache = 0x00020000, 
		PrivateCache = 0x00040000,

		/// <summary>
		/// The protection values share bits: 0x00300000 is the two values above ORed together.
		/// </summary>
		ProtectionComplete = 0x00100000,
		ProtectionCompleteUnlessOpen = 0x00200000,
		ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
		ProtectionNone = 0x00400000
	}
}
