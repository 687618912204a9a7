/*
 * Converts remoting domain objects to and from their Dto forms in both directions: entities with
 * their fields and links, specification fields, model metadata (entity, field and link types,
 * field sets, views, units), completeness data, categories, UI phrases, HTML templates and task
 * categories. Inbound entity, link and field conversions look up type ids in caller-supplied type
 * lists, and an item whose type is not found comes back as null. Dates travel as strings in the
 * invariant "yyyy-MM-dd HH:mm:ss" pattern. Field data travels as text, converted per data type by
 * ObjectDataToStringOrNull and StringDataToObject. Culture objects built from names are shared
 * through one static cache.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace torlaNex.Remoting.Dto
{
	public static class DtoFactory
	{
		/// <summary>
		/// Holds culture objects keyed by exact name under ordinal comparison, so "en-US" and
		/// "en-us" are separate entries. Repeated names from locale maps reuse one instance, and
		/// the concurrent dictionary lets parallel conversions share the cache. Nothing in this
		/// class ever removes an entry, so the cache grows with the number of distinct names seen.
		/// </summary>
		private static readonly ConcurrentDictionary<string, CultureInfo> CultureInfoCache =
			new ConcurrentDictionary<string, CultureInfo>(StringComparer.Ordinal);

        /// <summary>
        /// Converts each DTO in order through EntityFromDto, so the result has as many elements as
        /// the input. A DTO whose type is unknown stays as a null element and is not dropped. There
        /// is no null check here, unlike the link and field list converters, so dtoEntities must
        /// not be null.
        /// </summary>
        public static List<torlaNex.Remoting.Objects.Entity> EntitiesFromDtos(List<DtoEntity> dtoEntities, List<torlaNex.Remoting.Objects.EntityType> entityTypes, List<torlaNex.Remoting.Objects.LinkType> linkTypes)
		{
            List<torlaNex.Remoting.Objects.Entity> entities = new List<torlaNex.Remoting.Objects.Entity>();
			dtoEntities.ForEach(delegate (DtoEntity dtoEntity)
			{
				entities.Add(EntityFromDto(dtoEntity, entityTypes, linkTypes));
			});

			return entities;
		}

		/// <summary>
		/// Resolves the entity type first, because the display fields and ordinary fields are
		/// matched against that type's FieldTypes. entityTypes and linkTypes are passed down into
		/// LinksFromDtos, which calls back into this method for each link's source, target and link
		/// entity, so the conversion recurses through the whole DTO tree.
		/// </summary>
		public static torlaNex.Remoting.Objects.Entity EntityFromDto(DtoEntity dtoEntity, List<torlaNex.Remoting.Objects.EntityType> entityTypes, List<torlaNex.Remoting.Objects.LinkType> linkTypes)
		{
			if (dtoEntity == null)
			{
				return null;
			}

			// An id missing from entityTypes makes the whole entity null; if ids repeat,
			// FirstOrDefault takes the first match.
			torlaNex.Remoting.Objects.EntityType entityType = entityTypes.FirstOrDefault(et => et.Id == dtoEntity.EntityTypeId);
			if (entityType == null)
			{
				return null;
			}

			DateTime dateCreated;
			// The exact invariant pattern is tried first because DtoFromEntity writes dates in
			// that form. Any other text goes through Convert.ToDateTime with the current culture.
			// That call turns a null string into DateTime.MinValue and throws FormatException for
			// text the culture can't parse.
			if (!DateTime.TryParseExact(dtoEntity.DateCreated, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateCreated))
			{
				// Fallback to culture settings.
				dateCreated = Convert.ToDateTime(dtoEntity.DateCreated, CultureInfo.CurrentCulture);
			}

            torlaNex.Remoting.Objects.Entity entity = new torlaNex.Remoting.Objects.Entity
			{
				Id = dtoEntity.Id,
				ChangeSet = dtoEntity.ChangeSet,
				Completeness = dtoEntity.Completeness,
				CreatedBy = dtoEntity.CreatedBy,
				DateCreated = dateCreated
			};

			// The display description's field type is searched only within this entity's type. An
			// unmatched FieldTypeId makes FieldFromDto return null, so DisplayDescription ends up
			// null instead of throwing.
			if (dtoEntity.DisplayDescription != null)
			{
				entity.DisplayDescription = FieldFromDto(dtoEntity.DisplayDescription,
					entityType.FieldTypes.FirstOrDefault(ft => ft.Id == dtoEntity.DisplayDescription.FieldTypeId));
			}

			if (dtoEntity.DisplayName != null)
			{
				entity.DisplayName = FieldFromDto(dtoEntity.DisplayName, entityType.FieldTypes.FirstOrDefault(ft => ft.Id == dtoEntity.DisplayName.FieldTypeId));
			}

			entity.EntityType = entityType;
			entity.FieldSetId = dtoEntity.FieldSetId;

			DateTime lastModified;
			// Same two-stage parse as DateCreated: a null LastModified becomes DateTime.MinValue,
			// and unparseable text throws.
			if (!DateTime.TryParseExact(dtoEntity.LastModified, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastModified))
			{
				// Fallback to culture settings.
				lastModified = Convert.ToDateTime(dtoEntity.LastModified, CultureInfo.CurrentCulture);
			}

			entity.LastModified = lastModified;
			entity.LoadLevel = dtoEntity.LoadLevel;
			entity.Locked = dtoEntity.Locked;
			entity.MainPictureId = dtoEntity.MainPictureId;
			entity.MainPictureUrl = dtoEntity.MainPictureUrl;
			entity.ModifiedBy = dtoEntity.ModifiedBy;
			entity.Version = dtoEntity.Version;

			// A null Fields list becomes an empty list. Fields whose type is not on the entity
			// type remain as null elements.
			entity.Fields = FieldsFromDtos(dtoEntity.Fields, entityType);
			// The type lists go in swapped order here, because LinksFromDtos takes link types
			// before entity types.
			entity.Links = LinksFromDtos(dtoEntity.Links, linkTypes, entityTypes);

			// When a segment is sent, its values are written into the Segment object already on
			// the new entity rather than a fresh one.
			if (dtoEntity.Segment != null)
			{
				entity.Segment.Id = dtoEntity.Segment.Id;
				entity.Segment.Name = dtoEntity.Segment.Name;
				entity.Segment.Description = dtoEntity.Segment.Description;
			}
			else
			{
				// An absent segment is represented by a Segment with Id 0, so callers always find
				// a Segment on the result.
				entity.Segment = new torlaNex.Remoting.Objects.Segment() {Id = 0};
			}

			return entity;
		}

		/// <summary>
		/// Null and empty input both give a new empty list. A null element in entities becomes a
		/// null DTO at the same position.
		/// </summary>
		public static List<DtoEntity> DtosFromEntities(List<torlaNex.Remoting.Objects.Entity> entities)
		{
			if (entities == null || entities.Count == 0)
			{
				return new List<DtoEntity>();
			}

			List<DtoEntity> dtoEntities = new List<DtoEntity>();
			entities.ForEach(delegate (torlaNex.Remoting.Objects.Entity entity)
			{
				dtoEntities.Add(DtoFromEntity(entity));
			});

			return dtoEntities;
		}

		/// <summary>
		/// Sends only as much as the entity's LoadLevel says it holds. Shallow stops after the
		/// header fields and segment, DataOnly adds the fields, and any other level also adds the
		/// links. Skipped parts keep whatever DtoEntity starts with.
		/// </summary>
		public static DtoEntity DtoFromEntity(torlaNex.Remoting.Objects.Entity entity)
		{
			if (entity == null)
				return null;

			// Dates are written in the same invariant pattern that EntityFromDto tries first, so a
			// round trip never falls back to culture parsing. EntityTypeId becomes null when no
			// type is attached.
			DtoEntity dtoEntity = new DtoEntity
			{
				Id = entity.Id,
				ChangeSet = entity.ChangeSet,
				CreatedBy = entity.CreatedBy,
				DateCreated = entity.DateCreated.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
				DisplayDescription = DtoFromField(entity.DisplayDescription),
				DisplayName = DtoFromField(entity.DisplayName),
				EntityTypeId = entity.EntityType?.Id,
				FieldSetId = entity.FieldSetId,
				LastModified = entity.LastModified.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
				LoadLevel = entity.LoadLevel,
				Locked = entity.Locked,
				MainPictureId = entity.MainPictureId,
				MainPictureUrl = entity.MainPictureUrl,
				ModifiedBy = entity.ModifiedBy,
				Version = entity.Version,
				Completeness = entity.Completeness
			};

			// Without a segment the DTO's Segment is left unset; EntityFromDto then gives the
			// entity a Segment with Id 0.
			if (entity.Segment != null)
			{
				dtoEntity.Segment = new DtoSegment {Id = entity.Segment.Id, Name = entity.Segment.Name, Description = entity.Segment.Description};
			}

			if (entity.LoadLevel == torlaNex.Remoting.Objects.LoadLevel.Shallow)
				return dtoEntity;

			dtoEntity.Fields = DtosFromFields(entity.Fields);

			if (entity.LoadLevel == torlaNex.Remoting.Objects.LoadLevel.DataOnly)
				return dtoEntity;

			// Each link's source and target go through DtoFromEntity again and are cut down by
			// their own LoadLevel, not by this entity's.
			dtoEntity.Links = DtosFromLinks(entity.Links);

			return dtoEntity;
		}

		/// <summary>
		/// A null list gives an empty list. Each element is converted independently, and null DTOs
		/// yield null links.
		/// </summary>
		public static List<torlaNex.Remoting.Objects.Link> LinksFromDtos(List<DtoLink> dtoLinks, List<torlaNex.Remoting.Objects.LinkType> linkTypes, List<torlaNex.Remoting.Objects.EntityType> entityTypes)
		{
			if (dtoLinks == null)
			{
				return new List<torlaNex.Remoting.Objects.Link>();
			}

            List<torlaNex.Remoting.Objects.Link> links = new List<torlaNex.Remoting.Objects.Link>();
			dtoLinks.ForEach(delegate (DtoLink dtoLink)
			{
				links.Add(LinkFromDto(dtoLink, linkTypes, entityTypes));
			});

			return links;
		}

		/// <summary>
		/// Unlike EntityFromDto, an unknown LinkTypeId does not reject the link; the link is built
		/// with a null LinkType. Source and Target are converted with the full type lists, so each
		/// can be null when its own type is unknown.
		/// </summary>
		public static torlaNex.Remoting.Objects.Link LinkFromDto(DtoLink dtoLink, List<torlaNex.Remoting.Objects.LinkType> linkTypes, List<torlaNex.Remoting.Objects.EntityType> entityTypes)
		{
			if (dtoLink == null)
			{
				return null;
			}

			torlaNex.Remoting.Objects.LinkType linkType = linkTypes.FirstOrDefault(lt => lt.Id == dtoLink.LinkTypeId);
            // LastModified is copied as-is from the DTO, without the string parsing used for
            // entities and fields.
            torlaNex.Remoting.Objects.Link link = new torlaNex.Remoting.Objects.Link
			{
				Id = dtoLink.Id,
				Index = dtoLink.Index,
				Inactive = dtoLink.Inactive,
				LinkType = linkType,
				Source = EntityFromDto(dtoLink.Source, entityTypes, linkTypes),
				Target = EntityFromDto(dtoLink.Target, entityTypes, linkTypes),
				LastModified = dtoLink.LastModified
			};

			// LinkEntity is converted only when present; otherwise it keeps the Link's default.
			if (dtoLink.LinkEntity != null)
			{
				link.LinkEntity = EntityFromDto(dtoLink.LinkEntity, entityTypes, linkTypes);
			}

			return link;
		}

		/// <summary>
		/// Null and empty input both give a new empty list.
		/// </summary>
		public static List<DtoLink> DtosFromLinks(List<torlaNex.Remoting.Objects.Link> links)
		{
			if (links == null || links.Count == 0)
			{
				return new List<DtoLink>();
			}

			List<DtoLink> dtoLinks = new List<DtoLink>();
			links.ForEach(delegate (torlaNex.Remoting.Objects.Link link)
			{
				dtoLinks.Add(DtoFromLink(link));
			});

			return dtoLinks;
		}

		/// <summary>
		/// Each endpoint and the link entity go through DtoFromEntity, which returns null for null,
		/// so missing parts become null in the DTO. LinkTypeId is null when no LinkType is
		/// attached.
		/// </summary>
		public static DtoLink DtoFromLink(torlaNex.Remoting.Objects.Link link)
		{
			if (link == null)
				return null;

			return new DtoLink
			{
				Id = link.Id,
				Inactive = link.Inactive,
				Index = link.Index,
				Source = DtoFromEntity(link.Source),
				Target = DtoFromEntity(link.Target),
				LinkTypeId = link.LinkType?.Id,
				LinkEntity = DtoFromEntity(link.LinkEntity)
			};
		}

		/// <summary>
		/// entityType must be non-null whenever dtoFields is non-null, since each field's type is
		/// looked up in entityType.FieldTypes. EntityFromDto meets this by rejecting unknown types
		/// first. Unmatched field types leave null elements, keeping positions aligned with the
		/// input.
		/// </summary>
		public static List<torlaNex.Remoting.Objects.Field> FieldsFromDtos(List<DtoField> dtoFields, torlaNex.Remoting.Objects.EntityType entityType)
		{
			if (dtoFields == null)
			{
				return new List<torlaNex.Remoting.Objects.Field>();
			}

			List<torlaNex.Remoting.Objects.Field> fields = new List<torlaNex.Remoting.Objects.Field>();
			dtoFields.ForEach(delegate (DtoField dtoField)
			{
				fields.Add(FieldFromDto(dtoField, entityType.FieldTypes.FirstOrDefault(ft => ft.Id == dtoField.FieldTypeId)));
			});

			return fields;
		}

		/// <summary>
		/// Both the DTO and its field type are required; either one missing gives null. The field
		/// type supplies the DataType and the ExpressionSupport flag that decide how the data text
		/// is turned into an object.
		/// </summary>
		public static torlaNex.Remoting.Objects.Field FieldFromDto(DtoField dtoField, torlaNex.Remoting.Objects.FieldType fieldType)
		{
			if (dtoField == null)
			{
				return null;
			}

			if (fieldType == null)
			{
				return null;
			}

			DateTime lastModified;
			// Same parse order as the entity dates: the invariant pattern first, then
			// current-culture parsing. Null gives DateTime.MinValue, and unparseable text throws.
			if (!DateTime.TryParseExact(dtoField.LastModified, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastModified))
			{
				// Fallback to culture settings.
				lastModified = Convert.ToDateTime(dtoField.LastModified, CultureInfo.CurrentCulture);
			}

			return new torlaNex.Remoting.Objects.Field
			{
				EntityId = dtoField.EntityId,
				LastModified = lastModified,
				Revision = dtoField.Revision,
				FieldType = fieldType,
				Data = StringDataToObject(fieldType.DataType, dtoField.Data, fieldType.ExpressionSupport),
			};
		}

		/// <summary>
		/// A null list gives an empty list. A non-null empty list also gives an empty list, through
		/// the loop.
		/// </summary>
		public static List<DtoField> DtosFromFields(List<torlaNex.Remoting.Objects.Field> fields)
		{
			if (fields == null)
			{
				return new List<DtoField>();
			}

			List<DtoField> dtoFields = new List<DtoField>();
			fields.ForEach(delegate (torlaNex.Remoting.Objects.Field field)
			{
				dtoFields.Add(DtoFromField(field));
			});

			return dtoFields;
		}

		/// <summary>
		/// field.FieldType must be set, because its Id, DataType and ExpressionSupport are read
		/// directly. DataType is sent alongside Data so the receiver knows how to interpret the
		/// text.
		/// </summary>
		public static DtoField DtoFromField(torlaNex.Remoting.Objects.Field field)
		{
			if (field == null)
				return null;

			return new DtoField
			{
				EntityId = field.EntityId,
				FieldTypeId = field.FieldType.Id,
				LastModified = field.LastModified.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
				Revision = field.Revision,
				Data = ObjectDataToStringOrNull(field.FieldType.DataType, field.Data, field.FieldType.ExpressionSupport),
				DataType = field.FieldType.DataType
			};
		}

		/// <summary>
		/// Groups the converted fields by EntityId and keeps input order within each group. For
		/// example, DTOs for entities 7, 9, 7 produce {7: [first, third], 9: [second]}. DTOs whose
		/// type is not in specificationFieldTypes, or whose cloned type is null, are skipped. A
		/// null dtoFields gives an empty dictionary.
		/// </summary>
		public static Dictionary<int, List<torlaNex.Remoting.Objects.SpecificationField>> SpecificationFieldsFromDtos(List<DtoSpecificationField> dtoFields, List<torlaNex.Remoting.Objects.SpecificationFieldType> specificationFieldTypes)
		{
			Dictionary<int, List<torlaNex.Remoting.Objects.SpecificationField>> dictionary = new Dictionary<int, List<torlaNex.Remoting.Objects.SpecificationField>>();

			if (dtoFields == null)
			{
				return dictionary;
			}

			foreach (DtoSpecificationField dtoField in dtoFields)
			{
                torlaNex.Remoting.Objects.SpecificationField specificationField = SpecificationFieldsFromDto(dtoField, specificationFieldTypes.FirstOrDefault(sf => sf.Id == dtoField.SpecificationFieldTypeId));

				if (specificationField == null)
					continue;

				// A list is created the first time an EntityId appears; later fields for that id
				// append to it.
				if (!dictionary.ContainsKey(specificationField.EntityId))
				{
					dictionary.Add(specificationField.EntityId, new List<torlaNex.Remoting.Objects.SpecificationField>());
				}

				dictionary[specificationField.EntityId].Add(specificationField);
			}

			return dictionary;
		}

		/// <summary>
		/// Same conversion as SpecificationFieldsFromDtos but flat: input order is kept and
		/// unconvertible entries are removed, so the result can be shorter than the input.
		/// </summary>
		public static List<torlaNex.Remoting.Objects.SpecificationField> SpecificationFieldsByEntityFromDtos(IList<DtoSpecificationField> dtoFields, List<torlaNex.Remoting.Objects.SpecificationFieldType>  specificationFieldTypes)
		{
			if (dtoFields == null)
			{
				return new List<torlaNex.Remoting.Objects.SpecificationField>();
			}

			return dtoFields.Select(dtoField => SpecificationFieldsFromDto(dtoField, specificationFieldTypes.Find(sf => sf.Id == dtoField.SpecificationFieldTypeId))).Where(field => field != null).ToList();
		}

        /// <summary>
        /// Creates a SpecificationField from a Dto. Might return null.
        /// </summary>
        public static torlaNex.Remoting.Objects.SpecificationField SpecificationFieldsFromDto(DtoSpecificationField dtoField,
			torlaNex.Remoting.Objects.SpecificationFieldType specificationFieldType)
		{
			// Both a DTO and a type are required; either one missing gives null.
			if (specificationFieldType == null || dtoField == null)
			{
				return null;
			}

			// Mandatory and Index below are written onto the object returned by Clone, not onto
			// the specificationFieldType instance passed in from the caller's list. The "as" cast
			// yields null if Clone returns another type, and the check below then rejects the
			// field.
			torlaNex.Remoting.Objects.SpecificationField field = new torlaNex.Remoting.Objects.SpecificationField
			{
				SpecificationFieldType = specificationFieldType.Clone() as torlaNex.Remoting.Objects.SpecificationFieldType
			};

			if (field.SpecificationFieldType == null)
				return null;

			field.SpecificationFieldType.Mandatory = dtoField.Mandatory;
			field.SpecificationFieldType.Index = dtoField.Index;
			// Formatted is true when the passed-in type has a non-empty Format string.
			field.Formatted = !string.IsNullOrEmpty(specificationFieldType.Format);
			field.Id = dtoField.Id;
			field.EntityId = dtoField.EntityId;
			// An empty or null LastModified leaves the field's value untouched. Any other text
			// must match the invariant pattern exactly, because ParseExact throws FormatException
			// and there is no culture fallback here.
			if (!string.IsNullOrEmpty(dtoField.LastModified))
			{
				field.LastModified = DateTime.ParseExact(dtoField.LastModified, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			// Specification data never goes through the expression check; its conversion is the
			// stricter SpecificationStringDataToObject.
			field.Data = SpecificationStringDataToObject(specificationFieldType.DataType, dtoField.Data);

			return field;
		}

		/// <summary>
		/// Unlike the entity, link and field list converters, a null list gives null rather than an
		/// empty list. Null elements become null DTOs.
		/// </summary>
		public static List<DtoSpecificationField> DtosFromSpecificationFields(List<torlaNex.Remoting.Objects.SpecificationField> specificationFields)
		{
			return specificationFields?.Select(DtoFromSpecificationField).ToList();
		}

		/// <summary>
		/// Index and Mandatory are read from the field's own type, the same properties
		/// SpecificationFieldsFromDto sets from the DTO, so they round-trip per field. Data is
		/// converted with expression support off. A missing LastModified becomes a null string,
		/// which the inbound side skips.
		/// </summary>
		public static DtoSpecificationField DtoFromSpecificationField(torlaNex.Remoting.Objects.SpecificationField specificationField)
		{
			if (specificationField == null)
				return null;

			return new DtoSpecificationField
			{
				Id = specificationField.Id,
				Index = specificationField.SpecificationFieldType.Index,
				Mandatory = specificationField.SpecificationFieldType.Mandatory,
				Data = ObjectDataToStringOrNull(specificationField.SpecificationFieldType.DataType, specificationField.Data, false),
				EntityId = specificationField.EntityId,
				SpecificationFieldTypeId = specificationField.SpecificationFieldType.Id,
				LastModified = specificationField.LastModified?.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
			};
		}

        /// <summary>
        /// A null list gives an empty list. Each category calls TaskCategoryFromDto, which asks
        /// modelService for all entity and link types separately for each category.
        /// </summary>
        public static List<torlaNex.Remoting.Objects.TaskCategory> TaskCategoriesFromDtos(List<torlaNex.Remoting.Objects.DtoTaskCategory> dtoTaskCategories, IModelService modelService)
        {
            var taskCategories = new List<torlaNex.Remoting.Objects.TaskCategory>();

            dtoTaskCategories?.ForEach(delegate (torlaNex.Remoting.Objects.DtoTaskCategory dtoTaskCategory)
            {
                taskCategories.Add(TaskCategoryFromDto(dtoTaskCategory, modelService));
            });

            return taskCategories;
        }

        /// <summary>
        /// Null gives null. Each name goes through the shared cache. A null name makes the
        /// concurrent dictionary throw ArgumentNullException, and a name unknown to .NET makes the
        /// CultureInfo constructor throw CultureNotFoundException.
        /// </summary>
        public static List<CultureInfo> CultureInfosFromNames(IReadOnlyList<string> cultureInfoNames)
		{
			if (cultureInfoNames == null)
				return null;

			return cultureInfoNames.Select(CultureInfoFromName).ToList();
		}

		public static CultureInfo CultureInfoFromName(string cultureInfoName)
		{
			return GetOrCreateCultureInfo(cultureInfoName);
		}

		public static List<string> NamesFromCultureInfos(IReadOnlyList<CultureInfo> cultureInfos)
		{
			if (cultureInfos == null)
				return null;

			return cultureInfos.Select(NameFromCultureInfo).ToList();
		}

		/// <summary>
		/// The inverse of CultureInfoFromName, except that null maps to null instead of throwing.
		/// </summary>
		public static string NameFromCultureInfo(CultureInfo cultureInfo)
		{
			return cultureInfo == null ? null : cultureInfo.Name;
		}

		/// <summary>
		/// Null gives null, and null elements stay null.
		/// </summary>
		public static List<torlaNex.Remoting.Objects.Category> CategoriesFromDtos(List<DtoCategory> dtoCategories)
		{
			if (dtoCategories == null)
				return null;

			return dtoCategories.Select(CategoryFromDto).ToList();
		}

		/// <summary>
		/// A category's Name travels as Json.NET text of the whole LocaleString, not as the
		/// culture-name map used by other metadata types. It is deserialized here and serialized in
		/// DtoFromCategory.
		/// </summary>
		public static torlaNex.Remoting.Objects.Category CategoryFromDto(DtoCategory dtoCategory)
		{
			return dtoCategory == null ? null : new torlaNex.Remoting.Objects.Category
			{
				Id = dtoCategory.Id,
				Index = dtoCategory.Index,
				Name = JsonConvert.DeserializeObject<torlaNex.Remoting.Objects.LocaleString>(dtoCategory.Name),
			};
		}

		public static List<DtoCategory> DtosFromCategories(List<torlaNex.Remoting.Objects.Category> categories)
		{
			if (categories == null)
				return null;

			return categories.Select(DtoFromCategory).ToList();
		}

		public static DtoCategory DtoFromCategory(torlaNex.Remoting.Objects.Category category)
		{
			return category == null ? null : new DtoCategory
			{
				Id = category.Id,
				Index = category.Index,
				Name = JsonConvert.SerializeObject(category.Name),
			};
		}

		/// <summary>
		/// Like the other metadata list converters from here on, a null list gives null and null
		/// elements stay null. Localized names go through LocalStringFromDto or DtoFromLocalString.
		/// </summary>
		public static List<torlaNex.Remoting.Objects.CompletenessBusinessRule> CompletenessBusinessRulesFromDtos(List<DtoCompletenessBusinessRule> dtoCompletenessBusinessRules)
		{
			if (dtoCompletenessBusinessRules == null)
				return null;

			return dtoCompletenessBusinessRules.Select(CompletenessBusinessRuleFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.CompletenessBusinessRule CompletenessBusinessRuleFromDto(DtoCompletenessBusinessRule dtoCompletenessBusinessRule)
		{
			return dtoCompletenessBusinessRule == null ? null : new torlaNex.Remoting.Objects.CompletenessBusinessRule
			{
				Id = dtoCompletenessBusinessRule.Id,
				Name = LocalStringFromDto(dtoCompletenessBusinessRule.Name),
				SortOrder = dtoCompletenessBusinessRule.SortOrder,
				Type = dtoCompletenessBusinessRule.Type,
				Weight = dtoCompletenessBusinessRule.Weight,
				GroupIds = dtoCompletenessBusinessRule.GroupIds,
				RuleSettings = dtoCompletenessBusinessRule.RuleSettings
			};
		}

		public static List<DtoCompletenessBusinessRule> DtosFromCompletenessBusinessRules(List<torlaNex.Remoting.Objects.CompletenessBusinessRule> completenessBusinessRules)
		{
			if (completenessBusinessRules == null)
				return null;

			return completenessBusinessRules.Select(DtoFromCompletenessBusinessRule).ToList();
		}

		public static DtoCompletenessBusinessRule DtoFromCompletenessBusinessRule(torlaNex.Remoting.Objects.CompletenessBusinessRule completenessBusinessRule)
		{
			return completenessBusinessRule == null ? null : new DtoCompletenessBusinessRule
			{
				Id = completenessBusinessRule.Id,
                Name = DtoFromLocalString(completenessBusinessRule.Name),
				SortOrder = completenessBusinessRule.SortOrder,
				Type = completenessBusinessRule.Type,
				Weight = completenessBusinessRule.Weight,
				GroupIds = completenessBusinessRule.GroupIds,
				RuleSettings = completenessBusinessRule.RuleSettings
			};
		}

		public static List<DtoCompletenessDefinition> DtosFromCompletenessDefinitions(List<torlaNex.Remoting.Objects.CompletenessDefinition> completenessDefinitions)
		{
			if (completenessDefinitions == null)
				return null;

			return completenessDefinitions.Select(DtoFromCompletenessDefinition).ToList();
		}

		public static DtoCompletenessDefinition DtoFromCompletenessDefinition(torlaNex.Remoting.Objects.CompletenessDefinition completenessDefinition)
		{
			return completenessDefinition == null ? null : new DtoCompletenessDefinition
			{
				Id = completenessDefinition.Id,
				Name = DtoFromLocalString(completenessDefinition.Name),
				GroupIds = completenessDefinition.GroupIds,
				EntityTypeId = completenessDefinition.EntityTypeId
			};
		}

		public static List<torlaNex.Remoting.Objects.CompletenessDefinition> CompletenessDefinitionsFromDtos(List<DtoCompletenessDefinition> dtoCompletenessDefinitions)
		{
			if (dtoCompletenessDefinitions == null)
				return null;

			return dtoCompletenessDefinitions.Select(CompletenessDefinitionFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.CompletenessDefinition CompletenessDefinitionFromDto(DtoCompletenessDefinition dtoCompletenessDefinition)
		{
			return dtoCompletenessDefinition == null ? null : new torlaNex.Remoting.Objects.CompletenessDefinition
			{
				Id = dtoCompletenessDefinition.Id,
				Name = LocalStringFromDto(dtoCompletenessDefinition.Name),
				GroupIds = dtoCompletenessDefinition.GroupIds,
				EntityTypeId = dtoCompletenessDefinition.EntityTypeId
			};
		}

		public static List<torlaNex.Remoting.Objects.CompletenessDetail> CompletenessDetailsFromDtos(List<DtoCompletenessDetail> dtoCompletenessDetails)
		{
			if (dtoCompletenessDetails == null)
				return null;

			return dtoCompletenessDetails.Select(CompletenessDetailFromDto).ToList();
		}

		/// <summary>
		/// Rules are converted through CompletenessRuleDetailsFromDtos, so a null rule list stays
		/// null.
		/// </summary>
		public static torlaNex.Remoting.Objects.CompletenessDetail CompletenessDetailFromDto(DtoCompletenessDetail dtoCompletenessDetail)
		{
			return dtoCompletenessDetail == null ? null : new torlaNex.Remoting.Objects.CompletenessDetail
			{
                SortOrder = dtoCompletenessDetail.SortOrder,
                Complete = dtoCompletenessDetail.Complete,
				GroupId = dtoCompletenessDetail.GroupId,
				GroupName = LocalStringFromDto(dtoCompletenessDetail.GroupName),
                Rules = CompletenessRuleDetailsFromDtos(dtoCompletenessDetail.Rules)
			};
		}

		public static List<torlaNex.Remoting.Objects.CompletenessGroup> CompletenessGroupsFromDtos(List<DtoCompletenessGroup> dtoCompletenessGroups)
		{
			if (dtoCompletenessGroups == null)
				return null;

			return dtoCompletenessGroups.Select(CompletenessGroupFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.CompletenessGroup CompletenessGroupFromDto(DtoCompletenessGroup dtoCompletenessGroup)
		{
			return dtoCompletenessGroup == null ? null : new torlaNex.Remoting.Objects.CompletenessGroup
			{
				Id = dtoCompletenessGroup.Id,
				SortOrder = dtoCompletenessGroup.SortOrder,
				Name = LocalStringFromDto(dtoCompletenessGroup.Name),
				CompletenessDefinitionId = dtoCompletenessGroup.CompletenessDefinitionId,
				Weight = dtoCompletenessGroup.Weight,
				RuleIds = dtoCompletenessGroup.RuleIds
			};
		}

		public static List<torlaNex.Remoting.Objects.EntityType> EntityTypesFromDtos(List<DtoEntityType> dtoEntityTypes)
		{
			if (dtoEntityTypes == null)
				return null;

			return dtoEntityTypes.Select(EntityTypeFromDto).ToList();
		}

		/// <summary>
		/// Sub-lists are converted independently, and each null sub-list stays null. The FieldTypes
		/// built here are what EntityFromDto and FieldsFromDtos later search by id, so an entity
		/// type used to convert entities with fields or display fields needs a non-null FieldTypes.
		/// </summary>
		public static torlaNex.Remoting.Objects.EntityType EntityTypeFromDto(DtoEntityType dtoEntityType)
		{
			return dtoEntityType == null ? null : new torlaNex.Remoting.Objects.EntityType
			{
				Id = dtoEntityType.Id,
				IsLinkEntityType = dtoEntityType.IsLinkEntityType,
				Name = LocalStringFromDto(dtoEntityType.Name),
				FieldSets = FieldSetsFromDtos(dtoEntityType.FieldSets),
				FieldTypes = FieldTypesFromDtos(dtoEntityType.FieldTypes),
				FieldViews = FieldViewsFromDtos(dtoEntityType.FieldViews),
				LinkTypes = LinkTypesFromDtos(dtoEntityType.LinkTypes)
			};
		}

		public static List<torlaNex.Remoting.Objects.LinkType> LinkTypesFromDtos(List<DtoLinkType> dtoLinkTypes)
		{
			if (dtoLinkTypes == null)
				return null;

			return dtoLinkTypes.Select(LinkTypeFromDto).ToList();
		}

		/// <summary>
		/// Only the type ids of the linked entity types are copied; they are not resolved to entity
		/// type objects.
		/// </summary>
		public static torlaNex.Remoting.Objects.LinkType LinkTypeFromDto(DtoLinkType dtoLinkType)
		{
			return dtoLinkType == null ? null : new torlaNex.Remoting.Objects.LinkType
			{
				Id = dtoLinkType.Id,
				Index = dtoLinkType.Index,
				LinkEntityTypeId = dtoLinkType.LinkEntityTypeId,
				SourceEntityTypeId = dtoLinkType.SourceEntityTypeId,
				SourceName = LocalStringFromDto(dtoLinkType.SourceName),
				TargetEntityTypeId = dtoLinkType.TargetEntityTypeId,
				TargetName = LocalStringFromDto(dtoLinkType.TargetName)
			};
		}

		public static List<torlaNex.Remoting.Objects.FieldView> FieldViewsFromDtos(List<DtoFieldView> dtoFieldViews)
		{
			if (dtoFieldViews == null)
				return null;

			return dtoFieldViews.Select(FieldViewFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.FieldView FieldViewFromDto(DtoFieldView dtoFieldView)
		{
			return dtoFieldView == null ? null : new torlaNex.Remoting.Objects.FieldView
			{
				Id = dtoFieldView.Id,
				EntityTypeId = dtoFieldView.EntityTypeId,
				Description = LocalStringFromDto(dtoFieldView.Description),
				Name = LocalStringFromDto(dtoFieldView.Name),
				FieldTypes = dtoFieldView.FieldTypes
			};
		}

		public static List<torlaNex.Remoting.Objects.FieldType> FieldTypesFromDtos(List<DtoFieldType> dtoFieldTypes)
		{
			if (dtoFieldTypes == null)
				return null;

			return dtoFieldTypes.Select(FieldTypeFromDto).ToList();
		}

		/// <summary>
		/// DataType and ExpressionSupport set here later control how field data is parsed in
		/// FieldFromDto and written in DtoFromField.
		/// </summary>
		public static torlaNex.Remoting.Objects.FieldType FieldTypeFromDto(DtoFieldType dtoFieldType)
		{
			return dtoFieldType == null ? null : new torlaNex.Remoting.Objects.FieldType
			{
				Id = dtoFieldType.Id,
				EntityTypeId = dtoFieldType.EntityTypeId,
				Description = LocalStringFromDto(dtoFieldType.Description),
				Name = LocalStringFromDto(dtoFieldType.Name),
				Index = dtoFieldType.Index,
				CVLId = dtoFieldType.CVLId,
				CategoryId = dtoFieldType.CategoryId,
				DataType = dtoFieldType.DataType,
				DefaultValue = dtoFieldType.DefaultValue,
				ExcludeFromDefaultView = dtoFieldType.ExcludeFromDefaultView,
				Hidden = dtoFieldType.Hidden,
				IsDisplayDescription = dtoFieldType.IsDisplayDescription,
				IsDisplayName = dtoFieldType.IsDisplayName,
				Mandatory = dtoFieldType.Mandatory,
				Multivalue = dtoFieldType.Multivalue,
				ReadOnly = dtoFieldType.ReadOnly,
				Settings = dtoFieldType.Settings,
				TrackChanges = dtoFieldType.TrackChanges,
				Unique = dtoFieldType.Unique,
				Units = UnitsFromDtos(dtoFieldType.Units),
				ExpressionSupport = dtoFieldType.ExpressionSupport
			};
		}

		public static List<torlaNex.Remoting.Objects.Unit> UnitsFromDtos(List<DtoUnit> dtoUnits)
		{
			if (dtoUnits == null)
				return null;

			return dtoUnits.Select(UnitFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.Unit UnitFromDto(DtoUnit dtoUnit)
		{
			return dtoUnit == null ? null : new torlaNex.Remoting.Objects.Unit
			{
				Id = dtoUnit.Id,
				Name = LocalStringFromDto(dtoUnit.Name)
			};
		}

		public static List<torlaNex.Remoting.Objects.FieldSet> FieldSetsFromDtos(List<DtoFieldSet> dtoFieldSets)
		{
			if (dtoFieldSets == null)
				return null;

			return dtoFieldSets.Select(FieldSetFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.FieldSet FieldSetFromDto(DtoFieldSet dtoFieldSet)
		{
			return dtoFieldSet == null ? null : new torlaNex.Remoting.Objects.FieldSet
			{
				Id = dtoFieldSet.Id,
				EntityTypeId = dtoFieldSet.EntityTypeId,
				FieldTypes = dtoFieldSet.FieldTypes,
				Description = LocalStringFromDto(dtoFieldSet.Description),
				Name = LocalStringFromDto(dtoFieldSet.Name)
			};
		}

		public static List<DtoEntityType> DtosFromEntityTypes(List<torlaNex.Remoting.Objects.EntityType> entityTypes)
		{
			if (entityTypes == null)
				return null;

			return entityTypes.Select(DtoFromEntityType).ToList();
		}

		/// <summary>
		/// Mirror of EntityTypeFromDto: each sub-list is sent through its matching Dto converter,
		/// and null sub-lists stay null.
		/// </summary>
		public static DtoEntityType DtoFromEntityType(torlaNex.Remoting.Objects.EntityType entityType)
		{
			return entityType == null ? null : new DtoEntityType
			{
				Id = entityType.Id,
				IsLinkEntityType = entityType.IsLinkEntityType,
				Name = DtoFromLocalString(entityType.Name),
				FieldSets = DtosFromFieldSets(entityType.FieldSets),
				FieldTypes = DtosFromFieldTypes(entityType.FieldTypes),
				FieldViews = DtosFromFieldViews(entityType.FieldViews),
				LinkTypes = DtosFromLiktTypes(entityType.LinkTypes)
			};
		}

		/// <summary>
		/// Despite its name, this converts link types; DtoFromEntityType calls it for LinkTypes.
		/// </summary>
		public static List<DtoLinkType> DtosFromLiktTypes(List<torlaNex.Remoting.Objects.LinkType> linkTypes)
		{
			if (linkTypes == null)
				return null;

			return linkTypes.Select(DtoFromLinkType).ToList();
		}

		public static DtoLinkType DtoFromLinkType(torlaNex.Remoting.Objects.LinkType linkType)
		{
			return linkType == null ? null : new DtoLinkType
			{
				Id = linkType.Id,
				Index = linkType.Index,
				LinkEntityTypeId = linkType.LinkEntityTypeId,
				SourceEntityTypeId = linkType.SourceEntityTypeId,
				SourceName = DtoFromLocalString(linkType.SourceName),
				TargetEntityTypeId = linkType.TargetEntityTypeId,
				TargetName = DtoFromLocalString(linkType.TargetName)
			};
		}

		public static List<DtoFieldView> DtosFromFieldViews(List<torlaNex.Remoting.Objects.FieldView> fieldViews)
		{
			if (fieldViews == null)
				return null;

			return fieldViews.Select(DtoFromFieldView).ToList();
		}

		public static DtoFieldView DtoFromFieldView(torlaNex.Remoting.Objects.FieldView fieldView)
		{
			return fieldView == null ? null : new DtoFieldView
			{
				Id = fieldView.Id,
				EntityTypeId = fieldView.EntityTypeId,
				Description = DtoFromLocalString(fieldView.Description),
				Name = DtoFromLocalString(fieldView.Name),
				FieldTypes = fieldView.FieldTypes
			};
		}

		public static List<DtoFieldType> DtosFromFieldTypes(List<torlaNex.Remoting.Objects.FieldType> fieldTypes)
		{
			if (fieldTypes == null)
				return null;

			return fieldTypes.Select(DtoFromFieldType).ToList();
		}

		/// <summary>
		/// Mirror of FieldTypeFromDto, so a round trip keeps DataType and ExpressionSupport, which
		/// decide how field data is read and written.
		/// </summary>
		public static DtoFieldType DtoFromFieldType(torlaNex.Remoting.Objects.FieldType fieldType)
		{
			return fieldType == null ? null : new DtoFieldType
			{
				Id = fieldType.Id,
				EntityTypeId = fieldType.EntityTypeId,
				Description = DtoFromLocalString(fieldType.Description),
				Name = DtoFromLocalString(fieldType.Name),
				Index = fieldType.Index,
				CVLId = fieldType.CVLId,
				CategoryId = fieldType.CategoryId,
				DataType = fieldType.DataType,
				DefaultValue = fieldType.DefaultValue,
				ExcludeFromDefaultView = fieldType.ExcludeFromDefaultView,
				Hidden = fieldType.Hidden,
				IsDisplayDescription = fieldType.IsDisplayDescription,
				IsDisplayName = fieldType.IsDisplayName,
				Mandatory = fieldType.Mandatory,
				Multivalue = fieldType.Multivalue,
				ReadOnly = fieldType.ReadOnly,
				Settings = fieldType.Settings,
				TrackChanges = fieldType.TrackChanges,
				Unique = fieldType.Unique,
				Units = DtosFromUnits(fieldType.Units),
				ExpressionSupport = fieldType.ExpressionSupport
			};		            
		}

		public static List<DtoUnit> DtosFromUnits(List<torlaNex.Remoting.Objects.Unit> units)
		{
			if (units == null)
				return null;

			return units.Select(DtoFromUnit).ToList();
		}

		public static DtoUnit DtoFromUnit(torlaNex.Remoting.Objects.Unit unit)
		{
			return unit == null ? null : new DtoUnit
			{
				Id = unit.Id,
				Name = DtoFromLocalString(unit.Name)
			};
		}

		public static List<DtoFieldSet> DtosFromFieldSets(List<torlaNex.Remoting.Objects.FieldSet> fieldSets)
		{
			if (fieldSets == null)
				return null;

			return fieldSets.Select(DtoFromFieldSet).ToList();
		}

		public static DtoFieldSet DtoFromFieldSet(torlaNex.Remoting.Objects.FieldSet fieldSet)
		{
			return fieldSet == null ? null : new DtoFieldSet
			{
				Id = fieldSet.Id,
				EntityTypeId = fieldSet.EntityTypeId,
				FieldTypes = fieldSet.FieldTypes,
				Description = DtoFromLocalString(fieldSet.Description),
				Name = DtoFromLocalString(fieldSet.Name)
			};
		}

		public static List<DtoUIPhrase> DtosFromUIPhrases(List<torlaNex.Remoting.Objects.UIPhrase> uiPhrases)
		{
			if (uiPhrases == null)
				return null;

			return uiPhrases.Select(DtoFromUIPhrase).ToList();
		}

		public static DtoUIPhrase DtoFromUIPhrase(torlaNex.Remoting.Objects.UIPhrase uiPhrase)
		{
			return uiPhrase == null ? null : new DtoUIPhrase
			{
				Id = uiPhrase.Id,
				Value = DtoFromLocalString(uiPhrase.Value)
			};
		}

		public static List<torlaNex.Remoting.Objects.UIPhrase> UIPhrasesFromDtos(List<DtoUIPhrase> dtoUIPhrases)
		{
			if (dtoUIPhrases == null)
				return null;

			return dtoUIPhrases.Select(UIPhraseFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.UIPhrase UIPhraseFromDto(DtoUIPhrase dtoUIPhrase)
		{
			return dtoUIPhrase == null ? null : new torlaNex.Remoting.Objects.UIPhrase
			{
				Id = dtoUIPhrase.Id,
				Value = LocalStringFromDto(dtoUIPhrase.Value)
			};
		}

		public static List<DtoSpecificationFieldType> DtosFromSpecificationFieldTypes(List<torlaNex.Remoting.Objects.SpecificationFieldType> specificationFieldTypes)
		{
			if (specificationFieldTypes == null)
				return null;

			return specificationFieldTypes.Select(DtoFromSpecificationFieldType).ToList();
		}

		/// <summary>
		/// Mirror of SpecificationFieldTypeFromDto. Format is sent, and on the inbound side it
		/// decides the Formatted flag of each specification field.
		/// </summary>
		public static DtoSpecificationFieldType DtoFromSpecificationFieldType(torlaNex.Remoting.Objects.SpecificationFieldType specificationFieldType)
		{
			return specificationFieldType == null ? null : new DtoSpecificationFieldType
			{
				Id = specificationFieldType.Id,
				Name = DtoFromLocalString(specificationFieldType.Name),
				Index = specificationFieldType.Index,
				Mandatory = specificationFieldType.Mandatory,
				CategoryId = specificationFieldType.CategoryId,
				DefaultValue = specificationFieldType.DefaultValue,
				CVLId = specificationFieldType.CVLId,
				Multivalue = specificationFieldType.Multivalue,
				DataType = specificationFieldType.DataType,
				AdditionalData = specificationFieldType.AdditionalData,
				Disabled = specificationFieldType.Disabled,
				EntityId = specificationFieldType.EntityId,
				Format = specificationFieldType.Format,
				OwnerEntityId = specificationFieldType.OwnerEntityId,
				Unit = specificationFieldType.Unit
			};
		}

		public static List<torlaNex.Remoting.Objects.SpecificationFieldType> SpecificationFieldTypesFromDtos(List<DtoSpecificationFieldType> dtoSpecificationFieldTypes)
		{
			if (dtoSpecificationFieldTypes == null)
				return null;

			return dtoSpecificationFieldTypes.Select(SpecificationFieldTypeFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.SpecificationFieldType SpecificationFieldTypeFromDto(DtoSpecificationFieldType dtoSpecificationFieldType)
		{
			return dtoSpecificationFieldType == null ? null : new torlaNex.Remoting.Objects.SpecificationFieldType
			{
				Id = dtoSpecificationFieldType.Id,
				Name = LocalStringFromDto(dtoSpecificationFieldType.Name),
				Index = dtoSpecificationFieldType.Index,
				Mandatory = dtoSpecificationFieldType.Mandatory,
				CategoryId = dtoSpecificationFieldType.CategoryId,
				DefaultValue = dtoSpecificationFieldType.DefaultValue,
				CVLId = dtoSpecificationFieldType.CVLId,
				Multivalue = dtoSpecificationFieldType.Multivalue,
				DataType = dtoSpecificationFieldType.DataType,
				AdditionalData = dtoSpecificationFieldType.AdditionalData,
				Disabled = dtoSpecificationFieldType.Disabled,
				EntityId = dtoSpecificationFieldType.EntityId,
				Format = dtoSpecificationFieldType.Format,
				OwnerEntityId = dtoSpecificationFieldType.OwnerEntityId,
				Unit = dtoSpecificationFieldType.Unit
			};
		}

		public static List<DtoHtmlTemplate> DtosFromHtmlTemplates(List<torlaNex.Remoting.Objects.HtmlTemplate> htmlTemplates)
		{
			if (htmlTemplates == null)
				return null;

			return htmlTemplates.Select(DtoFromHtmlTemplate).ToList();
		}

		/// <summary>
		/// Name and Content are copied as-is. Only LocalizedName goes through the culture-name map
		/// conversion.
		/// </summary>
		public static DtoHtmlTemplate DtoFromHtmlTemplate(torlaNex.Remoting.Objects.HtmlTemplate htmlTemplate)
		{
			return htmlTemplate == null ? null : new DtoHtmlTemplate
			{
				Id = htmlTemplate.Id,
				Name = htmlTemplate.Name,
				Content = htmlTemplate.Content,
				LocalizedName = DtoFromLocalString(htmlTemplate.LocalizedName),
				Properties = htmlTemplate.Properties,
				TemplateType = htmlTemplate.TemplateType
			};
		}

		public static List<torlaNex.Remoting.Objects.HtmlTemplate> HtmlTemplatesFromDtos(List<DtoHtmlTemplate> dtoHtmlTemplates)
		{
			if (dtoHtmlTemplates == null)
				return null;

			return dtoHtmlTemplates.Select(HtmlTemplateFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.HtmlTemplate HtmlTemplateFromDto(DtoHtmlTemplate dtoHtmlTemplate)
		{
			return dtoHtmlTemplate == null ? null : new torlaNex.Remoting.Objects.HtmlTemplate
			{
				Id = dtoHtmlTemplate.Id,
				Name = dtoHtmlTemplate.Name,
				Content = dtoHtmlTemplate.Content,
				LocalizedName = LocalStringFromDto(dtoHtmlTemplate.LocalizedName),
				Properties = dtoHtmlTemplate.Properties,
				TemplateType = dtoHtmlTemplate.TemplateType
			};
		}

		public static List<DtoCompletenessGroup> DtosFromCompletenessGroups(List<torlaNex.Remoting.Objects.CompletenessGroup> completenessGroups)
		{
			if (completenessGroups == null)
				return null;

			return completenessGroups.Select(DtoFromCompletenessGroup).ToList();
		}

		public static DtoCompletenessGroup DtoFromCompletenessGroup(torlaNex.Remoting.Objects.CompletenessGroup completenessGroup)
		{
			return completenessGroup == null ? null : new DtoCompletenessGroup
			{
				Id = completenessGroup.Id,
				SortOrder = completenessGroup.SortOrder,
				Name = DtoFromLocalString(completenessGroup.Name),
				CompletenessDefinitionId = completenessGroup.CompletenessDefinitionId,
				Weight = completenessGroup.Weight,
				RuleIds = completenessGroup.RuleIds
			};
		}

		public static List<DtoCompletenessDetail> DtosFromCompletenessDetails(List<torlaNex.Remoting.Objects.CompletenessDetail> completenessDetails)
		{
			if (completenessDetails == null)
				return null;

			return completenessDetails.Select(DtoFromCompletenessDetail).ToList();
		}

		/// <summary>
		/// Rules go through DtosFromCompletenessRuleDetails, so a null rule list stays null.
		/// </summary>
		public static DtoCompletenessDetail DtoFromCompletenessDetail(torlaNex.Remoting.Objects.CompletenessDetail completenessDetail)
		{
			return completenessDetail == null ? null : new DtoCompletenessDetail
			{
				GroupName = DtoFromLocalString(completenessDetail.GroupName),
				SortOrder = completenessDetail.SortOrder,
				GroupId = completenessDetail.GroupId,
                Complete = completenessDetail.Complete,
                Rules = DtosFromCompletenessRuleDetails(completenessDetail.Rules)
            };
		}

		public static List<DtoCompletenessRuleDetail> DtosFromCompletenessRuleDetails(List<torlaNex.Remoting.Objects.CompletenessRuleDetail> completenessRuleDetails)
		{
			if (completenessRuleDetails == null)
				return null;

			return completenessRuleDetails.Select(DtoFromCompletenessRuleDetail).ToList();
		}

		public static DtoCompletenessRuleDetail DtoFromCompletenessRuleDetail(torlaNex.Remoting.Objects.CompletenessRuleDetail completenessRuleDetail)
		{
			return completenessRuleDetail == null ? null : new DtoCompletenessRuleDetail
			{
				RuleId = completenessRuleDetail.RuleId,
                Complete = completenessRuleDetail.Complete,
                SortOrder = completenessRuleDetail.SortOrder,
                RuleName = DtoFromLocalString(completenessRuleDetail.RuleName)
            };
		}

		public static List<torlaNex.Remoting.Objects.CompletenessRuleDetail> CompletenessRuleDetailsFromDtos(List<DtoCompletenessRuleDetail> dtoCompletenessRuleDetails)
		{
			if (dtoCompletenessRuleDetails == null)
				return null;

			return dtoCompletenessRuleDetails.Select(CompletenessRuleDetailFromDto).ToList();
		}

		public static torlaNex.Remoting.Objects.CompletenessRuleDetail CompletenessRuleDetailFromDto(DtoCompletenessRuleDetail dtoCompletenessRuleDetail)
		{
			return dtoCompletenessRuleDetail == null ? null : new torlaNex.Remoting.Objects.CompletenessRuleDetail
			{
				RuleId = dtoCompletenessRuleDetail.RuleId,
                SortOrder = dtoCompletenessRuleDetail.SortOrder,
                Complete = dtoCompletenessRuleDetail.Complete,
                RuleName = LocalStringFromDto(dtoCompletenessRuleDetail.RuleName)
            };
		}

		/// <summary>
		/// Builds a map from culture name to text by walking Languages and reading the indexer for
		/// each culture. For example, Languages en and sv give {"en": text for en, "sv": text for
		/// sv}. Two cultures with the same Name make Dictionary.Add throw ArgumentException.
		/// </summary>
		public static DtoLocaleString DtoFromLocalString(torlaNex.Remoting.Objects.LocaleString localeString)
		{
			if (localeString == null)
			{
				return null;
			}

			DtoLocaleString dtoLocaleString = new DtoLocaleString { StringMap = new Dictionary<string, string>() };
			foreach (CultureInfo cultureInfo in localeString.Languages)
			{
				dtoLocaleString.StringMap.Add(cultureInfo.Name, localeString[cultureInfo]);
			}

			return dtoLocaleString;
		}

		/// <summary>
		/// Rebuilds both Languages and the per-culture text from the map, in the map's enumeration
		/// order. Cultures come from the shared cache, so equal names give the same CultureInfo
		/// instance.
		/// </summary>
		public static torlaNex.Remoting.Objects.LocaleString LocalStringFromDto(DtoLocaleString dtoLocaleString)
		{
			if (dtoLocaleString == null)
			{
				return null;
			}

			torlaNex.Remoting.Objects.LocaleString localeString = new torlaNex.Remoting.Objects.LocaleString
            {
				Languages = new List<CultureInfo>()
			};

			foreach (KeyValuePair<string, string> keyValuePair in dtoLocaleString.StringMap)
			{
				CultureInfo cultureInfo = GetOrCreateCultureInfo(keyValuePair.Key);
				localeString.Languages.Add(cultureInfo);
				localeString[cultureInfo] = keyValuePair.Value;
			}

			return localeString;
		}

		private static CultureInfo GetOrCreateCultureInfo(string cultureName)
		{
			// GetOrAdd may run the factory more than once when threads race on a new name, but
			// only one instance is stored and returned for that name.
			return CultureInfoCache.GetOrAdd(cultureName, _ => new CultureInfo(cultureName));
		}

		/// <summary>
		/// modelService must be non-null whenever a category DTO is non-null. A null DTO gives null
		/// without touching modelService.
		/// </summary>
		private static torlaNex.Remoting.Objects.TaskCategory TaskCategoryFromDto(torlaNex.Remoting.Objects.DtoTaskCategory dtoTaskCategory, IModelService modelService)
        {
            return dtoTaskCategory == null ? null : new torlaNex.Remoting.Objects.TaskCategory()
            {
                TaskCategoryId = dtoTaskCategory.TaskCategoryId,
                Total = dtoTaskCategory.Total,
                Entities = EntitiesFromDtos(dtoTaskCategory.Entities, modelService.GetAllEntityTypes(), modelService.GetAllLinkTypes())
            };
        }

        /// <summary>
        /// Turns field data into the text form that StringDataToObject reads back. Null gives null.
        /// Most types use ToString, so Boolean becomes "True" or "False", which Boolean.TryParse
        /// accepts. Types not listed also fall through to ToString.
        /// </summary>
        private static string ObjectDataToStringOrNull(string datatype, object data, bool expressionSupport)
		{
		    if (data == null)
		    {
		        return null;
		    }

		    // The expression check runs before any type branch, so text recognized as an
		    // expression is sent unchanged even for numeric, date or locale-string types.
		    if (Util.Utility.StringIsTorlanexExpression(expressionSupport, data.ToString()))
		    {
		        return data.ToString();
		    }

            if (datatype == torlaNex.Remoting.Objects.DataType.String)
                return data.ToString();

            if (datatype == torlaNex.Remoting.Objects.DataType.Xml)
                return data.ToString();

            if (datatype == torlaNex.Remoting.Objects.DataType.Integer)
                return data.ToString();

            if (datatype == torlaNex.Remoting.Objects.DataType.File)
                return data.ToString();

            if (datatype == torlaNex.Remoting.Objects.DataType.CVL)
                return data.ToString();

            // ToString uses the current culture, so a comma decimal separator is replaced by a
            // dot. For example, "3,5" becomes "3.5", which the inbound side parses with the
            // invariant culture.
            if (datatype == torlaNex.Remoting.Objects.DataType.Double)
                return data.ToString().Replace(",", ".");

            // Convert.ToDateTime returns a boxed DateTime unchanged and parses a string with the
            // current culture. The result is written in the invariant pattern that the inbound
            // exact parse expects.
            if (datatype == torlaNex.Remoting.Objects.DataType.DateTime)
                return Convert.ToDateTime(data).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            if (datatype == torlaNex.Remoting.Objects.DataType.Boolean)
                return data.ToString();

            if (datatype == torlaNex.Remoting.Objects.DataType.LocaleString)
            {
                // The whole LocaleString object is written with Json.NET. GetLocaleString reads
                // back only a "stringMap" or "StringMap" property from that JSON.
                return JsonConvert.SerializeObject(data);
            }
    
		    return data.ToString();
		}

		/// <summary>
		/// The order of checks matters. String and Xml return before the empty check, so an empty
		/// string stays an empty string for them. Every other type turns empty text into null, and
		/// expression text is kept as a string before any parsing is tried.
		/// </summary>
		private static object StringDataToObject(string datatype, string data, bool expressionSupport)
		{
			if (data == null)
			{
				return null;
			}

			if (datatype == torlaNex.Remoting.Objects.DataType.String)
				return data;

		    if (datatype == torlaNex.Remoting.Objects.DataType.Xml)
                return data;
        
			if (string.IsNullOrEmpty(data))
				return null;

		    if (Util.Utility.StringIsTorlanexExpression(expressionSupport, data))
		    {
		        return data;
		    }

            if (datatype == torlaNex.Remoting.Objects.DataType.Integer)
            {
                int result;
                // int.TryParse uses the current culture. Non-numeric text or values outside the
                // int range, such as 3000000000, give null instead of throwing.
                if (int.TryParse(data, out result))
                {
                    return result;
                }

	            return null;
            }

			if (datatype == torlaNex.Remoting.Objects.DataType.File)
			{
			    int result;
                if (int.TryParse(data, out result))
			    {
			        return result;
			    }

			    return null;
			}

            if (datatype == torlaNex.Remoting.Objects.DataType.CVL)
                return data;

            // Commas become dots before an invariant parse, so "2,75" gives 2.75. Text that still
            // isn't a number makes Double.Parse throw FormatException.
            if (datatype == torlaNex.Remoting.Objects.DataType.Double)
				return Double.Parse(data.Replace(",", "."), CultureInfo.InvariantCulture);

			if (datatype == torlaNex.Remoting.Objects.DataType.DateTime)
			{
				DateTime dateTime;

				// The invariant pattern is tried first. Otherwise the first space-separated token
				// is parsed as a date with the current culture, and a second token is read as a
				// time. If the time token doesn't match hh:mm:ss after the dot-to-colon change,
				// only the date part is kept.
				if (!DateTime.TryParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
				{
					// Fallback to culture settings.
                    string[] tokens = data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    DateTime dateTimePart = System.DateTime.Parse(tokens[0]);
		            TimeSpan timeSpan;
                    // The dots are turned into colons before the match, so both "13.05.00" and
                    // "13:05:00" match the pattern "hh:mm:ss". If the match fails, dateTimePart is
                    // kept unchanged.
                    dateTime = tokens.Length > 1 && TimeSpan.TryParseExact(tokens[1].Replace(".", ":"), @"hh\:mm\:ss", CultureInfo.InvariantCulture, out timeSpan) ? dateTimePart.Date.Add(timeSpan) : dateTimePart;
				}

				return dateTime;
			}

			if (datatype == torlaNex.Remoting.Objects.DataType.Boolean)
			{
			    bool result;
                // Boolean.TryParse accepts "true" and "false" in any case. Integer text falls back
                // to non-zero meaning true, so "1" gives true and "0" gives false. Anything else,
                // such as "yes", gives null.
                if (Boolean.TryParse(data, out result))
                {
                    return result;
                }

			    int res;
                if (Int32.TryParse(data, out res))
                {
                    return Convert.ToBoolean(res);
                }

	            return null;
            }

			if (datatype == torlaNex.Remoting.Objects.DataType.LocaleString)
			    return GetLocaleString(data);
    
		    return data;
		}

		/// <summary>
		/// Follows the same order as StringDataToObject but has no expression check, and dates must
		/// match the invariant pattern exactly. Other date text makes ParseExact throw
		/// FormatException instead of trying culture parsing.
		/// </summary>
		private static object SpecificationStringDataToObject(string datatype, string data)
		{
			if (data == null)
			{
				return null;
			}

			if (datatype == torlaNex.Remoting.Objects.DataType.String)
				return data;

		    if (datatype == torlaNex.Remoting.Objects.DataType.Xml)
                return data;

			if (string.IsNullOrEmpty(data))
			    return null;

		    if (datatype == torlaNex.Remoting.Objects.DataType.Integer)
		    {
		        int result;
                if (Int32.TryParse(data, out result))
                {
                    return result;
                }

	            return null;
            }

			if (datatype == torlaNex.Remoting.Objects.DataType.File)
			{
			    int result;
                if (Int32.TryParse(data, out result))
                {
                    return result;
                }

                return null;
            }

            if (datatype == torlaNex.Remoting.Objects.DataType.CVL)
                return data;

            if (datatype == torlaNex.Remoting.Objects.DataType.Double)
				return Double.Parse(data.Replace(",", "."), CultureInfo.InvariantCulture);

			if (datatype == torlaNex.Remoting.Objects.DataType.DateTime)
				return DateTime.ParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

			if (datatype == torlaNex.Remoting.Objects.DataType.Boolean)
			{
			    bool result;
                if (Boolean.TryParse(data, out result))
                {
                    return result;
                }

			    int res;
                if (Int32.TryParse(data, out res))
                {
                    return Convert.ToBoolean(res);
                }

	            return null;
            }

			if (datatype == torlaNex.Remoting.Objects.DataType.LocaleString)
			    return GetLocaleString(data);
    
		    return data;
		}

        /// <summary>
        /// Expects a JSON object whose property values are string-to-string maps. If both are
        /// present, "stringMap" wins over "StringMap". When neither is present, the result is a
        /// LocaleString with no entries.
        /// </summary>
        private static torlaNex.Remoting.Objects.LocaleString GetLocaleString(string data)
        {
            Dictionary<string, string> stringMap = new Dictionary<string, string>();

            Dictionary<string, Dictionary<string, string>> storedLocalString = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(data);

            if (storedLocalString.TryGetValue("stringMap", out Dictionary<string, string> valueLowerCase))
            {
                stringMap = valueLowerCase;
            }
            else if (storedLocalString.TryGetValue("StringMap", out Dictionary<string, string> valueUpperCase))
            {
                stringMap = valueUpperCase;
            }
            
            var localeString = new torlaNex.Remoting.Objects.LocaleString();

            // Only the indexer is set for each culture; unlike LocalStringFromDto, Languages is
            // not filled here and keeps whatever the constructor gives it.
            foreach (var pair in stringMap)
            {
                localeString[GetOrCreateCultureInfo(pair.Key)] = pair.Value;
            }

            return localeString;
        }
    }
}
