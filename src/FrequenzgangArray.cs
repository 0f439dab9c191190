using System.Collections.Generic;

/// <summary>
/// An array of Frequenzgang-objects. We decided to work with a generic list, because the database-element
/// is serializeable, and the array-element not.
/// </summary>
namespace RegCsharp
{
    /// <summary>
    /// The list is null until init() is called. Being a struct, copies share the same list once it
    /// is created.
    /// </summary>
    public struct FrequenzgangArray
    {
        public List<Frequenzgang> frequencyResponse;

        public void init() {
            frequencyResponse = new List<Frequenzgang>();
        }
    }
}
