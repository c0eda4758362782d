/*
 * Ranks command entries, each a set of aliases plus a command string, against typed text and
 * returns display strings paired with their commands. Setting the entry array feeds an upper-case
 * copy into a cached property, and all matching reads that copy. Input is upper-cased too, so
 * matching ignores case. Results put the single best match first, then the other name matches,
 * then the full-string matches.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
    public class AutocompleteSuggestionStringService : ReactiveObject, IAutocompleteSuggestionStringService
    {
        /// <summary>
        /// Cached upper-case copy of the entries; a null array becomes empty.
        /// </summary>
        readonly ObservableAsPropertyHelper<(string[] aliases, string commandString)[]>
            shortcutsAndCommandStringsProperty;
        (string[] aliases, string commandString)[] shortcutsAndCommandStrings;

        public AutocompleteSuggestionStringService(
            (string[] aliases, string commandString)[] shortcutsAndCommandStrings)
        {
            shortcutsAndCommandStringsProperty = this.WhenAnyValue(x => x.ShortcutsAndCommandStrings)
                .Select(arr => arr?.Select(x => (x.aliases.Select(a => a.ToUpper()).ToArray(), x.commandString.ToUpper()))
                    .ToArray() ?? Array.Empty<(string[] aliases, string commandString)>())
                    .ToProperty(this, x => x.ShortcutsAndCommandStrings);
            // Assigned after the pipeline exists so the initial value reaches the cached copy.
            ShortcutsAndCommandStrings = shortcutsAndCommandStrings;
        }

        (string[] aliases, string commandString)[] UpperCaseShortcutsAndCommandStrings =>
            shortcutsAndCommandStringsProperty.Value;

        public (string[] aliases, string commandString)[] ShortcutsAndCommandStrings
        {
            get => shortcutsAndCommandStrings;
            set => this.RaiseAndSetIfChanged(ref shortcutsAndCommandStrings, value);
        }

        public System.Collections.Generic.IEnumerable<(string, string)> GetSuggestions(string input)
        {
            if (input == null)
                return Enumerable.Empty<(string alias, string CommandString)>();

            input = input.ToUpper();

            // Each entry is scored on its aliases and command string together; entries whose
            // matched string comes back null or empty are dropped.
            var allScoredByName = shortcutsAndCommandStringsProperty.Value.Select(a =>
                    (alias: a, score: a.aliases.Append(a.commandString).GetMostMatchingString(input, true)))
                .Where(x => !string.IsNullOrEmpty(x.score.alias)).ToList();
            var allScoredByFullString = shortcutsAndCommandStringsProperty.Value.Select(a =>
                    (alias: a, score: a.aliases.Append(a.commandString).GetMostMatchingString(input, false)))
                .Where(x => !string.IsNullOrEmpty(x.score.alias))
                .ToList();

            if (!allScoredByName.Any() && !allScoredByFullString.Any())
                return Enumerable.Empty<(string alias, string CommandString)>();

            // Name matches win even when a full-string match scores higher.
            var bestMatch = allScoredByName.Any()
                ? allScoredByName.OrderByDescending(x => x.score.score).First()
                : allScoredByFullString.OrderByDescending(x => x.score.score).First();

            // Union drops repeats, so an entry scored the same way in both lists appears once; its
            // arrays compare by reference, which matches because both lists come from the same
            // cached array.
            var results = Enumerable.Empty<((string[] aliases, string commandString) alias, (string alias, double score) score)>()
                .Append(bestMatch)
                .Union(allScoredByName.Where(a => !Equals(a,bestMatch))
                    .OrderByDescending(x => x.score.score)
                    .ThenBy(x => x.alias.commandString))
                .Union(allScoredByFullString.OrderBy(x => x.alias.commandString));

            // Command strings are returned upper-cased, as stored in the cached copy.
            return results.Select(a => (GetAutoCompleteString(a.score.alias), a.alias.commandString));
        }

        private string GetAutoCompleteString(string alias)
        {
            // The first entry that lists the string decides the command; e.g. aliases [LS] with
            // command LIST give "LS (LIST)" for LS and "LIST" for LIST.
            var matchingItem = shortcutsAndCommandStringsProperty.Value.Where(a => a.aliases.Append(a.commandString).Contains(alias)).First();
            return matchingItem.aliases.Contains(alias) ? $"{alias} ({matchingItem.commandString})" : matchingItem.commandString;
        }
    }
}
