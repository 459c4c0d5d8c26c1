// CustomizationSection.IsParsing is static: tests run one at a time, so that no test parses a file
// while another checks what was marked modified.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
