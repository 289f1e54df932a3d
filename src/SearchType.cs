/*
 * Serializable enum of three search modes, with explicit values 0 to 2.
 */
using System;

namespace GarroZo
{
	
	[Serializable]
	public enum SearchType
	{
		AndSearch=0,
		OrSearch=1,
		BOOLSearch=2
	}
}
