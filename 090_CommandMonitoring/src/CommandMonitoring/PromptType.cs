/*
 * Lists the prompt kinds that PromptResultAnalyzer.Evaluate maps to its result handlers.
 */
namespace CommandMonitoring
{
    using System;

    internal enum PromptType
    {
        Double,
        Integer,
        KeyWord,
        Point,
        String,
        Angle,
        Corner,
        Distance,
        Entity,
        NestedEntity,
        Selection
    }
}
