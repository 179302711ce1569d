/*
 * Carries a customer group: optional parent and company ids, a name capped at 1024 characters, and
 * an Active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.BaseService.Apis.Models
{
    /// <summary>
    /// Request model nhóm khách hàng
    /// </summary>
    public class ResCustomerGroupRequestModel
    {
        public Guid? ParentId { set; get; }

        [MaxLength(1024)]
        public string? Name { set; get; }

        public bool Active { set; get; }

        public Guid? CompanyId { set; get; }
    }
}
