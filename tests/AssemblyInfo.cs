using Xunit;

// the parts keep static state (the selected object, the property window, the designer's file)
[assembly: CollectionBehavior(DisableTestParallelization = true)]
