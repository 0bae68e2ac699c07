// 字典编号取最大值加一，并行新增会撞号：测试依次执行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
