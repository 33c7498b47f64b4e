/*
 * Base for dispatch submit requests, holding the evidence key/value pairs and optional tags. The
 * constructor starts Evidence as an empty list, so ContainsDuplicateKeys can loop over it at once
 * unless a caller later sets Evidence to null.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using System.Collections.Generic;
    using MelvaVo.Extensions.Validation.Attributes;
    using JallaTor.Domain.SharedTypes;

    public abstract class DispatchSubmitRequestBase
    {
        protected DispatchSubmitRequestBase()
        {
            this.Evidence = new List<EvidenceKeyValuePairShared>();
        }

        [CollectionMustBePopulated]
        public List<EvidenceKeyValuePairShared> Evidence { get; set; }

        public List<string> Tags { get; set; }

        /// <summary>
        /// Walks Evidence in order and returns true at the first key already seen; for keys A, B, A
        /// it returns true on the third item. An empty list returns false. Keys are compared with
        /// default string equality, so keys that differ only in letter case count as distinct.
        /// </summary>
        public bool ContainsDuplicateKeys()
        {
            var seenKeys = new List<string>();

            // check for duplicate keys in the Evidence collection.
            foreach (var evidenceKvp in this.Evidence)
            {
                var key = evidenceKvp.Key;
                if (seenKeys.Contains(key))
                {
                    return true;
                }
                else
                {
                    seenKeys.Add(key);
                }
            }

            return false;
        }
    }
}
