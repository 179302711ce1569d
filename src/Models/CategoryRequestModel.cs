/*
 * Carries the full set of fields for writing a category group; Name, Type and Alias are required
 * and length-capped, while CategoryId and ParentId are optional.
 */
using GALREVAN.BaseService.Business.Enums;
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;


namespace GALREVAN.BaseService.Apis.Models
{
    /// <summary>
    /// Viết bảng lưu thông tin nhóm danh mục
    /// </summary>
    public class CategoryRequestModel
    {        
        public virtual Guid? CategoryId { set; get; }

        public virtual Guid? ParentId { set; get; }

        [Required]
        [MaxLength(255)]
        public virtual string Name { set; get; }

        [MaxLength(400)]
        public virtual string? DisplayName { set; get; }

        [Required]
        [MaxLength(20)]
        public virtual string Type { set; get; }

        [Required]
        [MaxLength(255)]
        public virtual string Alias { set; get; }

        public virtual string? Detail { set; get; }

        public virtual string? Description { set; get; }

        /// <summary>
        /// SortOrder and StatusObj are non-nullable and not marked Required, so if a request omits
        /// them they bind to 0 and the enum's zero value instead of failing validation.
        /// </summary>
        public virtual int SortOrder { set; get; }

        public virtual StatusEnums StatusObj { set; get; }

        [MaxLength(256)]
        public virtual string? ImageUrl { set; get; }
        public virtual string? MetadataContent { get; set; }
    }
}
