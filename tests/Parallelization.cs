// One browser at a time: libgdiplus under Mono can crash when two captcha images are drawn at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
