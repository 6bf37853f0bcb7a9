using System;

namespace GarbeLor
{
	[Serializable]
	public class Policzek2D
	{
	}
}
