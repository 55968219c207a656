using UnityEngine;

/// <summary>
/// All properties in this file are meant to be used both by the editor and the
/// regular classes.
/// </summary>
public interface IGenericProperty
{
    /// <summary>
    /// Read-only here. Implementers expose only the property's name.
    /// </summary>
    string propertyName { get; }
}
