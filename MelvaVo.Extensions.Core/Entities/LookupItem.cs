/*
 * Immutable pairing of an id, display text and optional image URL, all set once by the
 * constructor.
 */
using System;

namespace MelvaVo.Extensions.Core.Entities
{
    public class LookupItem
    {
        public Guid Id { get; }

        public string DisplayMember { get; }

        public string ImageUrl { get; }

        /// <summary>
        /// When imageUrl is omitted, ImageUrl stays null.
        /// </summary>
        public LookupItem(Guid id, string displayMember, string imageUrl = null)
        {
            Id = id;
            DisplayMember = displayMember;
            ImageUrl = imageUrl;
        }
    }
}
