/*
 * Holds the fixed upper-case text codes for OSHA 300 injury and illness types, so callers compare
 * and store one shared spelling for each category.
 */
using System;

namespace ElviTec.Core.Shared.Constants
{
    public class OSHA300TypeConstants
    {
        // Type of Injury or Illness
        public const string oshaInjury = "INJURY";
        public const string oshaSkinDisorder = "SKIN DISORDER";
        public const string oshaRespitoryCondition = "RESPITORY CONDITION";
        public const string oshaPoisoning = "POISONING";
        public const string oshaHearingLoss = "HEARING LOSS";
        public const string oshaOtherIllness = "OTHER ILLNESSES";
    }
}
