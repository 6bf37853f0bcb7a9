using System;

namespace GarbeLor
{
	[Serializable]
	public class cSlupek
	{
	}
}
