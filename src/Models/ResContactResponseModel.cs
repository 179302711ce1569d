/*
 * Returns a stored contact: an Id, length-capped name fields, nullable lists of event, phone,
 * address and email entries, an image URL, and the MetadataContent and MetaContentType strings; it
 * implements IMetadataContent.
 */
using GALREVAN.BaseService.Entities;
using GALREVAN.Framework.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.BaseService.Apis.Models
{
    /// <summary>
    /// Response lưu thông tin liên hệ
    /// </summary>
    public class ResContactResponseModel : IMetadataContent
    {
        public Guid Id { set; get; }

        public List<string>? RefsObject { set; get; }

        [StringLength(200)]
        public string? Name { set; get; }

        [StringLength(50)]
        public string? Title { set; get; }

        [StringLength(200)]
        public string? Fullname { set; get; }

        /// <summary>
        /// Nullable, so a contact without a birthday is null rather than a default DateTime.
        /// </summary>
        public DateTime? Birthday { set; get; }

        /// <summary>
        /// Each list may be null as well as empty, so readers of this model must check for both.
        /// </summary>
        public List<Event>? EventsObject { set; get; }

        public List<Phone>? TelephonesObject { set; get; }

        public List<Address>? AddressesObject { set; get; }

        /// <summary>
        /// Danh sách email
        /// </summary>
        public List<Email>? EmailObject { set; get; }

        /// <summary>
        /// Đường dẫn hình đại diện
        /// </summary>
        [StringLength(256)]
        public string? ImageUrl { set; get; }

        public string? MetadataContent { get; set; }

        public string? MetaContentType { get; set; }
    }
}
