/*
 * Carries a partial update for a category group, with every property nullable so that an omitted
 * field arrives as null rather than as a default value; MaxLength attributes cap the strings that
 * carry them.
 */
using GALREVAN.BaseService.Business.Enums;
using System;
using System.ComponentModel.DataAnnotations;


namespace GALREVAN.BaseService.Apis.Models
{
    /// <summary>
    /// Chỉnh sửa bảng lưu thông tin nhóm danh mục
    /// </summary>
    public class CategoryPatchRequestModel
    {
        public virtual Guid? ParentId { set; get; }

        [MaxLength(255)]
        public virtual string? Name { set; get; }

        [MaxLength(400)]
        public virtual string? DisplayName { set; get; }

        [MaxLength(20)]
        public virtual string? Type { set; get; }

        [MaxLength(255)]
        public virtual string? Alias { set; get; }        

        public virtual string? Detail { set; get; }

        public virtual string? Description { set; get; }

        public virtual int? SortOrder { set; get; }

        /// <summary>
        /// Nullable here, unlike in the full request model, so a patch can leave the status
        /// unstated.
        /// </summary>
        public virtual StatusEnums? StatusObj { set; get; }

        [MaxLength(256)]
        public virtual string? ImageUrl { set; get; }

        public virtual string? MetadataContent { get; set; }
    }
}
