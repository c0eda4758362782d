// Added: the files name exception types as ECObjectsException.X with only "using Bentley.ECObjects;"
// in scope, while the class editor imports Bentley.ECObjects.ECObjectsException as a namespace.
// This alias lets both forms resolve to that one namespace.
global using ECObjectsException = Bentley.ECObjects.ECObjectsException;
