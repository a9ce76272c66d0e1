// The libraries keep static state (CsvDataHelper.Password, ExcelData, PassrohrData).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
