using System;

namespace hiz_zennezo.Annotations
{
    /// <summary>
    /// Specifies assertion type. If the assertion method argument satisfies the condition,
    /// then the execution continues. Otherwise, execution is assumed to be halted.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// IS_TRUE and IS_FALSE test a boolean argument; IS_NULL and IS_NOT_NULL test a reference.
        /// </summary>
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// Source collection access types.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>Collection content is not accessed as enumerable or collection.</summary>
        None = 0x0,

        /// <summary>Content of collection is enumerated or counted.</summary>
        Read = 0x1,

        /// <summary>Any element inserted and/or removed</summary>
        ModifyExistingContent = 0x2,

        /// <summary>Count of collection is affected without particular element modification</summary>
        UpdatedContent = 0x6
    }

    /// <summary>
    /// Flags for a declaration that is used implicitly. Identifies the usage context, like access,
    /// assignment or instantiation.
    /// </summary>
    [Flags] 
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Access | Assign | InstantiatedWithFixedConstructorSignature is 1 | 2 | 4 = 7; it may
        /// refer to members declared after it.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Only entity marked with attribute considered used.</summary>
        Access = 1,
        /// <summary>Indicates implicit assignment to a member.</summary>
        Assign = 2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Indicates implicit instantiation of a type without a fixed constructor signature.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
