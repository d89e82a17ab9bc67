/*
 * Declares a sealed, non-inherited attribute that can mark assemblies, types and most member
 * kinds, and carries two public boolean fields that nothing in this file reads.
 */
using System;

namespace Talrolio.Native
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Assembly, Inherited = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;

        public bool Conditional;
    }
}
