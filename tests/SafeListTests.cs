/*
 * Eight threads add 5000 copies of their own number to one SafeList and then remove 2000 each,
 * counting their copies while the others keep changing the list. The end state must be 3000 per
 * thread and 24000 in all.
 */
using System.Linq;
using System.Threading.Tasks;
using DorvoVik.Collections;
using Xunit;

public class SafeListTests
{
    [Fact]
    public void AddsAndRemovesFromSeveralThreadsKeepTheCount()
    {
        SafeList<int> list = new SafeList<int>();
        Parallel.For(0, 8, t =>
        {
            for (int i = 0; i < 5000; i++) { list.Add(t); }
            for (int i = 0; i < 2000; i++)
            {
                Assert.True(list.Remove(t));
                // Walking the list while the other threads change it.
                if (i % 100 == 0) { Assert.Equal(4999 - i, list.Count(x => x == t)); }
            }
        });
        Assert.Equal(8 * 3000, list.Count);
        Assert.All(Enumerable.Range(0, 8), t => Assert.Equal(3000, list.Count(x => x == t)));
    }
}
