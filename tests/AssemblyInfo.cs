// Several tests open the program's database and sheet templates from the working folder, which is one per process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
