/*
 * Models one typed relation from a source entity to a target entity, optionally carried by a link
 * entity, and renders it as XML by nesting the XML of those entities. LinkRule and LinkRuleQuery
 * each carry a RuleDefinitionId, and LinkRuleDefinition holds lists of both.
 */
using torlaNex.Remoting.Util;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace torlaNex.Remoting.Objects
{
	[DataContract]
	public class Link
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public LinkType LinkType { get; set; }

		[DataMember]
		public Entity Source { get; set; }

		[DataMember]
		public Entity Target { get; set; }

		[DataMember]
		public Entity LinkEntity { get; set; }

		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public bool Inactive { get; set; }

		[DataMember]
		public DateTime LastModified { get; set; }

		/// <summary>
		/// Writes the Type, Id, Index, Source and Target elements in that order, then a LinkEntity
		/// element only when one is set. LinkType, Source and Target are dereferenced without
		/// checks, so all three must be set before calling.
		/// </summary>
		public string ToXml()
		{
			StringBuilder ret = new StringBuilder();
			ret.Append("<Link><Type>");
			ret.Append(LinkType.Id + "</Type><Id>");
			ret.Append(Id + "</Id><Index>");
			ret.Append(Index + "</Index><Source>");
			ret.Append(Source.ToXml() + "</Source><Target>");
			ret.Append(Target.ToXml() + "</Target>");
			if (LinkEntity != null)
			{
				ret.Append("<LinkEntity>");
				ret.Append(LinkEntity.ToXml());
				ret.Append("</LinkEntity>");
			}

			ret.Append("</Link>");

			return ret.ToString();
		}

		/// <summary>
		/// Falls back to the type name when LinkType is unset, so printing a partly built link does
		/// not throw.
		/// </summary>
		public override string ToString()
		{
			if (LinkType == null)
			{
				return base.ToString();
			}

			return LinkType.Id;
		}
	}

	public class LinkRule
	{
		public int RuleDefinitionId { get; set; }
		public string FieldTypeId { get; set; }
		public string Value { get; set; }
        public string Operator { get; set; }
		public string RuleLanguage { get; set; }
	}

	public class LinkRuleDefinition
	{
		public int Id { get; set; }
		public int EntityId { get; set; }

        public string LinkTypeId { get; set; }
        public string Operator { get; set; }
        public System.Collections.Generic.List<LinkRule> Rules { get; set; }
		public System.Collections.Generic.List<LinkRuleQuery> Queries { get; set; }
	}

	public class LinkRuleQuery
	{
		public int RuleDefinitionId { get; set; }
		public string WorkAreaId { get; set; }
	}
}
