using System;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data class holding data for a Field in a Entity.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoField
	{
		/// <summary>
		/// Gets and sets the EntityId for this Field. Providing the Id of the Entity that the Field belongs to.
		/// </summary>
		[DataMember]
		public int EntityId { get; set; }

		/// <summary>
		/// Gets and sets the FieldType for this Objct. Providing the model meta data for the data class.
		/// </summary>
		[DataMember]
		public string FieldTypeId { get; set; }

		/// <summary>
		/// Gets and sets the DataType for this Object. Providing the runtime type of this data.
		/// </summary>
		[DataMember] 
		public string DataType { get; set; }

		/// <summary>
		/// Gets and sets the Revision for this Object.  Providing the revision number of this Field.
		/// </summary>
		[DataMember]
		public int Revision { get; set; }

		/// <summary>
		/// Gets and sets LastModified for this Object.  Providing the dateTime in which this Field was last modified.
		/// </summary>
		[DataMember]
		public string LastModified { get; set; }

		/// <summary>
		/// Gets and sets the Value for this Field. Providing data in a string value to hold any data from the model.
		/// </summary>
		[DataMember]
		public string Data { get; set; }

		/// <summary>
		/// Override default getHashCode to make sure we have a valid hashCode that 
		/// depends on the content of the field
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash sums EntityId, Revision, LastModified and non-empty Data, so two fields
			// with the same content hash alike; the int sum wraps silently on overflow. Equals is
			// not overridden, so equal hashes do not make two instances equal.
			var result = EntityId + Revision;
			result += this.LastModified?.GetHashCode() ?? 0;

			// Null and empty Data both add nothing, so they give the same hash.
			if (!String.IsNullOrEmpty(Data))
			{
				result += this.Data.GetHashCode();
			}

			return result;
		}
	}
}
