// The tests reach the part's internal classes (the cross-section figure builder and its helper).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GartebexUI.Tests")]
