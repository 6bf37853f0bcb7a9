using System;

namespace GarbeLor
{
	[Serializable]
	public class cListRow
	{
	}
}
