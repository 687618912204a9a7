/*
 * Data contract for one planner item: the entity it stands for, an optional related entity,
 * display texts, picture links, start and end dates kept as strings, bar colours and text, a sort
 * value and tooltip fields. Nullable members such as RelatedEntityId and Completeness may be
 * absent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
    public class PlannerEntity : ICloneable
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string ParentId { get; set; }

        [DataMember]
        public int EntityId { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public int? RelatedEntityId { get; set; }

        [DataMember]
        public string RelatedEntityType { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DisplayDescription { get; set; }

        [DataMember]
        public string PictureUrl { get; set; }

        [DataMember]
        public string StartDate { get; set; }

        [DataMember]
        public string EndDate { get; set; }

        [DataMember]
        public int? Completeness { get; set; }

        [DataMember]
        public string BarColor { get; set; }

        [DataMember]
        public string TextColor { get; set; }

        [DataMember]
        public string BarText { get; set; }

        [DataMember]
        public string ItemType { get; set; }

        [DataMember]
        public long SortValue { get; set; }

        [DataMember]
        public int? MainPictureId { get; set; }

        [DataMember]
        public string MainPictureUrl { get; set; }

        [DataMember]
        public Dictionary<string, KeyValuePair<string, string>> TooltipFields { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow. The copy shares the TooltipFields dictionary with the
        /// original, so changes to its entries show in both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
