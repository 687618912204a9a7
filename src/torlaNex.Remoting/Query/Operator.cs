/*
 * Comparison operators for query criteria. DataContract plus EnumMember on every member lets
 * DataContractSerializer write each value by its member name, so renaming a member changes the
 * serialized form. Reordering members changes their underlying integers.
 */
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Query
{
	[DataContract]
	public enum Operator
	{
		[EnumMember]
		Equal,
		[EnumMember]
		BeginsWith,
		[EnumMember]
		Contains,
		[EnumMember]
		GreaterThanOrEqual,
		[EnumMember]
		GreaterThan,
		[EnumMember]
		IsNotNull,
		[EnumMember]
		IsNull,
		[EnumMember]
		LessThan,
		[EnumMember]
		LessThanOrEqual,
		[EnumMember]
		NotEqual,
        [EnumMember]
        IsTrue,
        [EnumMember]
        IsFalse,
        [EnumMember]
        Empty,
        [EnumMember]
        NotEmpty,
        [EnumMember]
        ContainsAll,
        [EnumMember]
        ContainsAny,
        [EnumMember]
        NotContainsAny,
        [EnumMember]
        NotContainsAll,
        [EnumMember]
        NotContains
	}
}
