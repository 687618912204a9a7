// Stand-in for the PIM server: the in-memory model that it serves, read from a JSON file.
namespace PimServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Objects;
    using torlaNex.Remoting.Print;

    public class ModelEntity
    {
        public int Id { get; set; }

        public string EntityTypeId { get; set; }

        /// <summary>
        /// Field values by field type id, as the wire text of DtoField.Data. In the file a
        /// LocaleString is written as a map of language to text.
        /// </summary>
        public Dictionary<string, JToken> Fields { get; set; } = new Dictionary<string, JToken>();

        /// <summary>
        /// Specification values by specification field type id, written as Fields are.
        /// </summary>
        public Dictionary<string, JToken> SpecificationFields { get; set; } = new Dictionary<string, JToken>();
    }

    public class ModelLink
    {
        public int Id { get; set; }

        public string LinkTypeId { get; set; }

        public int SourceId { get; set; }

        public int TargetId { get; set; }

        public int? LinkEntityId { get; set; }

        public int Index { get; set; }

        public bool Inactive { get; set; }
    }

    public class ModelCvl
    {
        public string Id { get; set; }

        /// <summary>
        /// A value is a text, or a map of language to text.
        /// </summary>
        public List<ModelCvlValue> Values { get; set; } = new List<ModelCvlValue>();
    }

    public class ModelCvlValue
    {
        public int Id { get; set; }

        public string Key { get; set; }

        public JToken Value { get; set; }
    }

    public class ModelUser
    {
        public int Id { get; set; }

        public string Username { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string ApiKey { get; set; }

        /// <summary>
        /// Environment names with their display names.
        /// </summary>
        public Dictionary<string, string> Environments { get; set; } = new Dictionary<string, string>();
    }

    public class ModelExtension
    {
        public string Id { get; set; }

        /// <summary>
        /// The assembly-qualified name of the extension class.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The key of the user that the extension's manager signs in with.
        /// </summary>
        public string ApiKey { get; set; }

        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();
    }

    public class PimModel
    {
        public const string Stamp = "2024-01-01 00:00:00";

        public List<DtoEntityType> EntityTypes { get; set; } = new List<DtoEntityType>();

        public List<DtoLinkType> LinkTypes { get; set; } = new List<DtoLinkType>();

        /// <summary>
        /// The field types of specification entities; EntityId names the specification.
        /// </summary>
        public List<DtoSpecificationFieldType> SpecificationFieldTypes { get; set; } = new List<DtoSpecificationFieldType>();

        public List<ModelCvl> Cvls { get; set; } = new List<ModelCvl>();

        public List<ModelEntity> Entities { get; set; } = new List<ModelEntity>();

        public List<ModelLink> Links { get; set; } = new List<ModelLink>();

        public List<ModelUser> Users { get; set; } = new List<ModelUser>();

        public List<Edition> Editions { get; set; } = new List<Edition>();

        public List<ConnectorState> ConnectorStates { get; set; } = new List<ConnectorState>();

        public List<ModelExtension> Extensions { get; set; } = new List<ModelExtension>();

        /// <summary>
        /// The base url that picture urls are built on.
        /// </summary>
        [JsonIgnore]
        public string Url { get; set; }

        public static PimModel Load(string path)
        {
            var model = JsonConvert.DeserializeObject<PimModel>(File.ReadAllText(path));
            foreach (var entityType in model.EntityTypes)
            {
                entityType.FieldTypes.ForEach(f => f.EntityTypeId = entityType.Id);
                entityType.LinkTypes = model.LinkTypes.Where(l => l.SourceEntityTypeId == entityType.Id || l.TargetEntityTypeId == entityType.Id).ToList();
            }

            // Only a LocaleString is written as a map.
            foreach (var values in model.Entities.SelectMany(e => new[] { e.Fields, e.SpecificationFields }))
            {
                foreach (var id in values.Keys.Where(k => values[k] is JObject).ToList())
                {
                    values[id] = new JObject { ["stringMap"] = values[id] }.ToString(Formatting.None);
                }
            }

            return model;
        }

        public DtoEntityType EntityType(string id) => this.EntityTypes.First(t => t.Id == id);

        public ModelEntity Entity(int id) => this.Entities.FirstOrDefault(e => e.Id == id);

        public List<DtoFieldType> FieldTypes => this.EntityTypes.SelectMany(t => t.FieldTypes).ToList();

        public static string Text(JToken value) =>
            value == null || value.Type == JTokenType.Null ? null : value.Type == JTokenType.String ? (string)value : value.ToString(Formatting.None);

        public DtoField Field(ModelEntity entity, DtoFieldType fieldType)
        {
            entity.Fields.TryGetValue(fieldType.Id, out var value);
            return new DtoField { EntityId = entity.Id, FieldTypeId = fieldType.Id, DataType = fieldType.DataType, Data = Text(value), LastModified = Stamp };
        }

        /// <summary>
        /// The field types of the specifications that an entity links to.
        /// </summary>
        public List<DtoSpecificationFieldType> SpecificationFieldTypesFor(int entityId)
        {
            var specifications = this.Links.Where(l => l.SourceId == entityId && this.Entity(l.TargetId)?.EntityTypeId == "Specification").Select(l => l.TargetId).ToList();
            return this.SpecificationFieldTypes.Where(f => specifications.Contains(f.EntityId)).ToList();
        }

        /// <summary>
        /// The specification values that an entity holds for the field types of its specifications.
        /// </summary>
        public List<DtoSpecificationField> SpecificationFieldsFor(int entityId)
        {
            var entity = this.Entity(entityId);
            return this.SpecificationFieldTypesFor(entityId).Where(f => entity.SpecificationFields.ContainsKey(f.Id)).Select(f => new DtoSpecificationField
            {
                EntityId = entityId,
                SpecificationFieldTypeId = f.Id,
                SpecificationEntityId = f.EntityId,
                Data = Text(entity.SpecificationFields[f.Id]),
                LastModified = Stamp,
                Mandatory = f.Mandatory,
                Index = f.Index,
            }).ToList();
        }

        public DtoEntity ToDto(ModelEntity entity, LoadLevel level)
        {
            if (entity == null)
            {
                return null;
            }

            var entityType = this.EntityType(entity.EntityTypeId);
            var dto = new DtoEntity { Id = entity.Id, EntityTypeId = entity.EntityTypeId, LoadLevel = level, DateCreated = Stamp, LastModified = Stamp, Version = 1 };
            var displayName = entityType.FieldTypes.FirstOrDefault(f => f.IsDisplayName);
            dto.DisplayName = displayName == null ? null : this.Field(entity, displayName);
            // A resource's picture is its file.
            if (entity.Fields.TryGetValue("ResourceFileId", out var fileId) && Text(fileId) != null)
            {
                dto.MainPictureId = int.Parse(Text(fileId));
                dto.MainPictureUrl = $"{this.Url}picture/{Text(fileId)}";
            }

            if (level != LoadLevel.Shallow)
            {
                dto.Fields = entityType.FieldTypes.Select(f => this.Field(entity, f)).ToList();
            }

            if (level == LoadLevel.DataAndLinks)
            {
                dto.Links = this.Links.Where(l => l.SourceId == entity.Id || l.TargetId == entity.Id).Select(this.ToDto).ToList();
            }

            return dto;
        }

        public DtoLink ToDto(ModelLink link) => new DtoLink
        {
            Id = link.Id,
            LinkTypeId = link.LinkTypeId,
            Source = this.ToDto(this.Entity(link.SourceId), LoadLevel.Shallow),
            Target = this.ToDto(this.Entity(link.TargetId), LoadLevel.Shallow),
            LinkEntity = link.LinkEntityId.HasValue ? this.ToDto(this.Entity(link.LinkEntityId.Value), LoadLevel.Shallow) : null,
            Index = link.Index,
            Inactive = link.Inactive,
        };

        public DtoCVLValue ToDto(string cvlId, ModelCvlValue value) => new DtoCVLValue
        {
            Id = value.Id,
            CVLId = cvlId,
            Key = value.Key,
            Value = value.Value is JObject map ? new DtoLocaleString { StringMap = map.ToObject<Dictionary<string, string>>() } : Text(value.Value),
        };

        /// <summary>
        /// The channel's structure: every entity reached from the channel entity over outbound
        /// links, with its path of entity ids, e.g. "1/10/100". Specifications stand outside it.
        /// </summary>
        public List<StructureEntity> Structure(int channelId)
        {
            var result = new List<StructureEntity>();
            if (this.Entity(channelId)?.EntityTypeId != "Channel")
            {
                return result;
            }

            void Walk(int entityId, string path)
            {
                result.Add(new StructureEntity { ChannelId = channelId, EntityId = entityId, Path = path });
                foreach (var link in this.Links.Where(l => l.SourceId == entityId).OrderBy(l => l.Index))
                {
                    if (!path.Split('/').Contains(link.TargetId.ToString()) && this.Entity(link.TargetId).EntityTypeId != "Specification")
                    {
                        Walk(link.TargetId, path + "/" + link.TargetId);
                    }
                }
            }

            Walk(channelId, channelId.ToString());
            return result;
        }

        public List<int> Channels => this.Entities.Where(e => e.EntityTypeId == "Channel").Select(e => e.Id).ToList();

        public bool InChannel(int channelId, int entityId) => this.Structure(channelId).Any(s => s.EntityId == entityId);

        /// <summary>
        /// The links of an entity whose both ends stand in the channel.
        /// </summary>
        public List<DtoLink> ChannelLinks(int channelId, Func<ModelLink, bool> filter)
        {
            var ids = this.Structure(channelId).Select(s => s.EntityId).ToHashSet();
            return this.Links.Where(l => filter(l) && ids.Contains(l.SourceId) && ids.Contains(l.TargetId)).Select(this.ToDto).ToList();
        }
    }
}
