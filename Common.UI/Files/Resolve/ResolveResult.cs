namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Результат выполнения
    /// </summary>
    public enum ResolveResult
    {
        /// <summary>
        /// Перезаписать
        /// </summary>
        Rewrite,
        /// <summary>
        /// Пропустить
        /// </summary>
        Skip,
        /// <summary>
        /// Отменить
        /// </summary>
        Cancel
    }
}
