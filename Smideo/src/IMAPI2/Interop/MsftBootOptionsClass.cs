/*
 * Declares a COM class, identified by its GUID, that can be created and has no class interface.
 */
using System.Runtime.InteropServices;

namespace IMAPI2.Interop
{
	[
	Guid("2C941FCE-975B-59BE-A960-9A2A262853A5"),
	ClassInterface(ClassInterfaceType.None),
	TypeLibType(TypeLibTypeFlags.FCanCreate)
	]
	public class MsftBootOptionsClass
	{
		public MsftBootOptionsClass()
		{
		}
	}
}
