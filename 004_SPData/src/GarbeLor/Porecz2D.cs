using System;

namespace GarbeLor
{
	[Serializable]
	public class Porecz2D
	{
	}
}
