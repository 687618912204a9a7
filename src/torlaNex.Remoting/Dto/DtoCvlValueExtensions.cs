/*
 * Converts CVL values in both directions between the domain type CVLValue and the transfer type
 * DtoCVLValue. Each single-value mapper copies all nine members one to one, then swaps a localized
 * Value for its counterpart through DtoFactory. The list mappers call the single mappers for each
 * element. A null input gives null at every level.
 */
using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Dto
{
    public static class DtoCvlValueExtensions
    {
        public static CVLValue MapToCvlValue(this DtoCVLValue dtoCvlValue)
        {
            if (dtoCvlValue == null)
            {
                return null;
            }

            var cvlValue = new CVLValue
            {
                CVLId = dtoCvlValue.CVLId,
                DateCreated = dtoCvlValue.DateCreated,
                Deactivated = dtoCvlValue.Deactivated,
                Id = dtoCvlValue.Id,
                Index = dtoCvlValue.Index,
                Key = dtoCvlValue.Key,
                LastModified = dtoCvlValue.LastModified,
                ParentKey = dtoCvlValue.ParentKey,
                Value = dtoCvlValue.Value
            };

            // The check is GetType() equality, so only an exact DtoLocaleString is converted. Any
            // other Value, including a subclass, is passed through as is.
            if (cvlValue.Value != null && cvlValue.Value.GetType() == typeof(DtoLocaleString))
            {
                cvlValue.Value = DtoFactory.LocalStringFromDto((DtoLocaleString)cvlValue.Value);
            }

            return cvlValue;
        }

        public static List<CVLValue> MapToCvlValues(this List<DtoCVLValue> dtoCvlValues)
        {
            if (dtoCvlValues == null)
            {
                return null;
            }

            var result = new List<CVLValue>();
            // Order is kept, and a null element becomes a null entry because MapToCvlValue returns
            // null for it. An empty list yields an empty list.
            foreach (DtoCVLValue value in dtoCvlValues)
            {
                result.Add(MapToCvlValue(value));
            }

            return result;
        }

        public static DtoCVLValue MapToDtoCvlValue(this CVLValue cvlValue)
        {
            if (cvlValue == null)
            {
                return null;
            }

            var dtoCvlValue = new DtoCVLValue
            {
                CVLId = cvlValue.CVLId,
                DateCreated = cvlValue.DateCreated,
                Deactivated = cvlValue.Deactivated,
                Id = cvlValue.Id,
                Index = cvlValue.Index,
                Key = cvlValue.Key,
                LastModified = cvlValue.LastModified,
                ParentKey = cvlValue.ParentKey,
                Value = cvlValue.Value
            };

            // Mirror of the inbound case: an exact LocaleString Value becomes a DtoLocaleString
            // via DtoFactory, and other values keep their object.
            if (dtoCvlValue.Value != null && dtoCvlValue.Value.GetType() == typeof(LocaleString))
            {
                dtoCvlValue.Value = DtoFactory.DtoFromLocalString((LocaleString)dtoCvlValue.Value);
            }

            return dtoCvlValue;
        }

        public static List<DtoCVLValue> MapToDtoCvlValues(this List<CVLValue> cvlValues)
        {
            if (cvlValues == null)
            {
                return null;
            }

            var result = new List<DtoCVLValue>();
            foreach (CVLValue value in cvlValues)
            {
                result.Add(MapToDtoCvlValue(value));
            }

            return result;
        }
    }
}
