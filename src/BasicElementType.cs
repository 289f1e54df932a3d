/*
 * Serializable enum that separates text elements (0) from numeric ones (1).
 */
using System;

namespace GarroZo
{
	
	[Serializable]
	public enum BasicElementType
	{
		TextType=0,
		NumType=1
	}
}
