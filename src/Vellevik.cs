/*
 * Declares serializable enums, several of which reserve -1 for an unknown or absent value so that
 * real members count up from 0.
 */
using System;
using System.Data.SqlClient;

namespace GarroZo
{
	[Serializable]
	public enum EditorName
	{
		Unknown = -1,
		Vellevik = 0,
		ChenPad = 1
	}

	[Serializable]
	public enum MessageType
	{
		None,
		Information,
		Warning,
		Error
	}

	[Serializable]
	public enum DataType
	{
		Text,
		Number,
		DateTime
	}

	[Serializable]
	public enum ElementType
	{
		None = -1,
		/// <summary>
		/// Value is 0 because None is -1, so InputBox is 1.
		/// </summary>
		Outline,
		InputBox,
		SimpleOption,
		ComplexOption
	}


	[Serializable]
	public enum StorageMode
	{
		Unknown = -1,
		DB = 0,
		FTP = 1
	}
}
