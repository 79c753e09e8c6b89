/*
 * Holds one named option: Title identifies it, with optional text value, date added and type.
 */
using System;
using IxneLio.Core.CQRS.Domain;

namespace IxneLio.CMS.Domain.Options
{
    public class CmsOption : Entity
    {
        public int Id { get; set; }
        public string Title { get; set; } = null!;
        public string? Value { get; set; }
        public DateTime? DateAdded { get; set; }
        public int? TypeId { get; set; }
    }
}
