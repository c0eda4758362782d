// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchOutput of the host application's SDK: the output of a batch execution, step by step, as the batch service writes it (JSON).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class BatchOutput
    {
        public Dictionary<MobileMappingBatchStep, object> Output { get; } = new Dictionary<MobileMappingBatchStep, object>();

        /// <summary>Reads the output the service wrote: each step's JSON object, the project step's with its project file.</summary>
        public static BatchOutput GetOuputFromJson(string json)
        {
            var output = new BatchOutput();
            var steps = JObject.Parse(json);
            foreach (var step in steps.Properties())
            {
                if (!Enum.TryParse(step.Name, out MobileMappingBatchStep key))
                    continue;
                output.Output[key] = key == MobileMappingBatchStep.MM_OPEN_PROJECT
                    ? step.Value.ToObject<ProjectInfoStatus>()
                    : step.Value.ToObject<BatchStepOutput>();
            }
            return output;
        }

        /// <summary>Counts the steps by how they ended (remaining: not run yet).</summary>
        public void GetGlobalStatus(ref int numberFail, ref int numberOther, ref int numberWithIssue, ref int numberRemaining)
        {
            foreach (var step in Output.Values.OfType<BatchStepOutput>())
            {
                switch (step.Status)
                {
                    case StepStatus.FAILED: numberFail++; break;
                    case StepStatus.SUCCEED_WITH_ISSUE: numberWithIssue++; break;
                    case StepStatus.NONE: numberRemaining++; break;
                    default: numberOther++; break;
                }
            }
        }
    }
}
