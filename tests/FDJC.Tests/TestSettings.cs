// The program's settings live in statics (BL.ProgramPath and others) and its forms need one UI
// thread, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
