public interface IBakeProgress
{
    // progress runs from 0 to 1.
    void BakeProgress(float progress);
}
