/*
 * A factory rule that refuses creation when the destination artifact already holds supports, and
 * records the reason with the shared reporter.
 */
using System;

namespace CaltaVio
{
    [Serializable()]
    public class BiSupport:FactoriesCommon.FactoryRule
    {
        public BiSupport()
        {
        }
        #region IFactoryRule Members

        public override bool IsCreationLegal(FactoriesCommon.IFactoryInterface thisInterface)
        {
            // The cast expects a BiSupportInterface, so any other type throws
            // InvalidCastException; a single existing support is enough to refuse.
            if (((CaltaVio.BiSupportInterface)thisInterface).DestinationArtifact.Supports.Count > 0)
            {
                FactoriesCommon.Reporter.Report.Add
                    ("You cannot use (BiSupport) with (Support)");
                return false;
            }
            return true;
        }
        #endregion
    }
}
