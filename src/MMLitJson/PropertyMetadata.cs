/*
 * Holds a reflected member, whether it is a field, and a Type.
 */
using System;
using System.Reflection;

namespace MMLitJson
{
	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}
}
