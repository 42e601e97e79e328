/*
 * Exposes the entity that a view model wraps as a settable object.
 */
using System;

namespace FenviRa
{
    public interface IEntityViewModel
    {
        Object Entity { get; set; }
    }
}
