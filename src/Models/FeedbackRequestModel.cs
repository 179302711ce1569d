/*
 * Carries a feedback submission: optional strings naming the feedback and the object it concerns,
 * with length caps only on the name, type and category.
 */
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.BaseService.Apis.Models
{
	public class FeedbackRequestModel
	{
        [MaxLength(50)]
        public virtual string? FeedbackName { set; get; }

        [MaxLength(10)]
        public virtual string? FeedbackType { get; set; }

        public virtual string? ObjectId { set; get; }

        public virtual string? ObjectCode { get; set; }
        /// <summary>
        /// ObjectIds is a plain string next to the single ObjectId; the model sets no format or
        /// length for either.
        /// </summary>
        public virtual string? ObjectIds { set; get; }

        [MaxLength(50)]
        public virtual string? Category { set; get; }

        public virtual string? Subject { set; get; }

        public virtual string? Content { set; get; }

        /// <summary>
        /// Trạng thái: 0 - Chưa xử lý; 1 - Đã xử lý
        /// </summary>
        public virtual int Status { set; get; }

        public virtual string? Metadata { set; get; }
    }
}
