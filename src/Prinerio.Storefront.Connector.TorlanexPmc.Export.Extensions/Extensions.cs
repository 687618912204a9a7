/*
 * Loads the entities of one type in one channel in batches sized by load level, and supplies list
 * batching and an add-if-absent dictionary helper. GetEntitiesForChannelAndEntityType gets ids
 * from the channel service and passes them to GetChunkedEntities, which splits them with Batch and
 * fetches each batch from the data service.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::torlaNex.Remoting;
    using global::torlaNex.Remoting.Objects;

    using Entities = torlaNex.Remoting.Objects.Entity;

    public static class Extensions
    {
        public static IEnumerable<Entities> GetEntitiesForChannelAndEntityType(
            this IChannelService channelService,
            IDataService dataService,
            int channelId,
            string entityType,
            LoadLevel loadLevel)
        {
            var entityIds = channelService.GetEntityIdsForChannelAndEntityType(channelId, entityType);
            return dataService.GetChunkedEntities(entityIds, loadLevel);
        }

        public static IEnumerable<Entities> GetChunkedEntities(
            this IDataService dataService,
            List<int> entityIds,
            LoadLevel loadLevel)
        {
            var maxChunkSize = GetBatchSize(loadLevel);
            // SelectMany and the Batch iterator are deferred, so each batch is requested only as
            // the result is enumerated, and enumerating the result twice fetches every batch
            // twice.
            return entityIds.Batch(maxChunkSize).SelectMany(batch => dataService.GetEntities(batch, loadLevel));
        }

        /// <summary>
        /// Sets how many ids go into one GetEntities call: 5000 for DataOnly, 3000 for
        /// DataAndLinks, 1000 for any other level.
        /// </summary>
        private static int GetBatchSize(LoadLevel loadLevel)
        {
            switch (loadLevel)
            {
                case LoadLevel.DataOnly:
                    {
                        return 5000;
                    }
                case LoadLevel.DataAndLinks:
                    {
                        return 3000;
                    }
                default:
                    {
                        return 1000;
                    }
            }
        }

        public static IEnumerable<List<T>> Batch<T>(this List<T> list, int size)
        {
            // Example: 7 items with size 3 yield GetRange(0,3), GetRange(3,3) and GetRange(6,1);
            // an empty list yields no batches.
            for (var i = 0; i < list.Count; i += size)
            {
                yield return list.GetRange(i, Math.Min(size, list.Count - i));
            }
        }

        /// <summary>
        /// When the key is already present, the stored value is left untouched and false is
        /// returned; otherwise the pair is added and true returned.
        /// </summary>
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                return false;
            }

            dictionary.Add(key, value);
            return true;
        }
    }
}
