/*
 * Carries an organization node for a request: an Id, an optional ParentId, and nullable
 * descriptive, contact and tree fields, none of them checked by validation attributes.
 */
using System;

namespace GALREVAN.BaseService.Apis.Models
{
    public class OrganizationRequestModel
    {
        public Guid Id { get; set; }

        public Guid? ParentId { get; set; }

        public string? Name { get; set; }

        public string? Code { get; set; }

        public string? Description { get; set; }

        public string? Type { get; set; }

        public int? Order { get; set; }

        public string? Address { get; set; }

        public string? PhoneNumber { get; set; }

        public string? Fax { get; set; }

        public string? Email { get; set; }

        public int? Loai { get; set; }

        /// <summary>
        /// IdPath, Path, Level and HasChild describe the node's place in the tree; this model does
        /// nothing to keep them consistent with ParentId.
        /// </summary>
        public string? IdPath { get; set; }

        public string? Path { get; set; }

        public int? Level { get; set; }

        public bool? HasChild { get; set; }

        public int? Active { get; set; }
    }
}
