/*
 * Typed list of ProcessorInfo records, kept in the order Add receives them; it has no refresh and
 * no change event.
 */
using System.Collections;
using Alririo.Empowering.eSettings.Model.SMBiosData;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// The processors SMBIOS lists, in table order.
    /// </summary>
    public class ProcessorInfos : CollectionBase
    {
        /// <summary>
        /// Duplicates are kept; a null item throws ArgumentNullException.
        /// </summary>
        public void Add(ProcessorInfo item)
        {
            List.Add(item);
        }

        public ProcessorInfo this[int index]
        {
            get { return (ProcessorInfo)List[index]; }
        }
    }
}
