using System.Collections.Generic;
using System.Linq;
using IMStatisticalClient.UCControl;
using Xunit;

namespace Statistical.Tests
{
    /// <summary>
    /// The area tree of the statistics pages (ConditionResult) and of user management
    /// (UCSeeAreaSetting): a province, its cities, their boroughs, each node its own CurItem, as
    /// those controls build it. Which codes go into a query or into SeeAreas follows from each
    /// node's state: a checked city gives its own code, a partly checked city gives its checked
    /// boroughs' codes.
    /// </summary>
    public class AreaTreeTests
    {
        private static TreeModel Node(string id, TreeModel parent)
        {
            TreeModel node = new TreeModel { Id = id, Name = id, Parent = parent };
            node.CurItem = node;
            if (parent != null)
            {
                parent.Children.Add(node);
            }
            return node;
        }

        // ConditionResult.SetChecked / UCSeeAreaSetting.SetChecked: the click has already stored
        // the new state, which is then pushed down.
        private static void Click(TreeModel node, bool? state)
        {
            node.IsChecked = state;
            node.IsChecked = node.IsChecked;
            node.SetChildrenChecked(node.IsChecked);
        }

        private static TreeModel Province()
        {
            TreeModel province = Node("23", null);
            TreeModel city1 = Node("0101", province);
            Node("1001", city1);
            Node("1002", city1);
            TreeModel city2 = Node("0102", province);
            Node("2001", city2);
            return province;
        }

        private static IEnumerable<TreeModel> All(TreeModel node)
        {
            return new[] { node }.Concat(node.Children.SelectMany(All));
        }

        [Fact]
        public void CheckingTheProvinceChecksTheWholeTree()
        {
            TreeModel province = Province();
            Click(province, true);
            Assert.All(All(province), n => Assert.True(n.IsChecked));
        }

        [Fact]
        public void UncheckingABoroughLeavesItsCityPartlyCheckedAndCheckingItAgainChecksTheCity()
        {
            TreeModel province = Province();
            Click(province, true);
            TreeModel city1 = province.Children[0];

            Click(city1.Children[0], false);
            Assert.Null(city1.IsChecked);
            Assert.True(city1.Children[1].IsChecked);
            Assert.True(province.Children[1].IsChecked);

            Click(city1.Children[0], true);
            Assert.True(city1.IsChecked);
            Assert.True(province.IsChecked);
        }

        [Fact]
        public void UncheckingACityClearsItsBoroughsAndLeavesTheProvincePartlyChecked()
        {
            TreeModel province = Province();
            Click(province, true);
            TreeModel city1 = province.Children[0];

            Click(city1, false);
            Assert.All(All(city1), n => Assert.False(n.IsChecked));
            Assert.Null(province.IsChecked);
            Assert.True(province.Children[1].Children[0].IsChecked);
        }

        [Fact]
        public void UncheckingTheProvinceClearsEverything()
        {
            TreeModel province = Province();
            Click(province, true);
            Click(province.Children[0].Children[0], false);

            Click(province, false);
            Assert.All(All(province), n => Assert.False(n.IsChecked));
        }
    }
}
