/*
 * Checks the badge and achievement-group components. Each object is built inactive, has its fields
 * set and is then activated, so the components' own messages see those fields. The tests expect a
 * badge to show "LEVEL n" and to hide itself at level 0. They expect a group to place its shown
 * badges and to show no_achieves_label only when no badge has a level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementsTests : SceneTest {
    static AchivView Badge(int level) {
        GameObject go = new GameObject("Badge");
        go.SetActive(false);
        AchivView badge = go.AddComponent<AchivView>();
        badge.level_label = Make<Text>();
        badge.Level = level;
        go.SetActive(true);
        return badge;
    }

    static AchievementGroup Group(params AchivView[] achievs) {
        GameObject go = new GameObject("Achievements");
        go.SetActive(false);
        AchievementGroup group = go.AddComponent<AchievementGroup>();
        group.achievs = achievs;
        group.no_achieves_label = At(0, 0, 0);
        group.no_achieves_label.SetActive(false);
        // one is given one child and two is given two, at x = 1, 2 and 3. With two badges that
        // have a level, the test below expects them at x = 2 and 3, the points given under two.
        Transform one = At(0, 0, 0).transform, two = At(0, 0, 0).transform;
        At(1, 0, 0, one);
        At(2, 0, 0, two);
        At(3, 0, 0, two);
        group.parents = new Transform[] { one, two };
        go.SetActive(true);
        return group;
    }

    [Fact]
    public void ABadgeShowsItsLevelAndHidesAtLevelZero() {
        AchivView badge = Badge(3);

        Assert.Equal("LEVEL 3", badge.level_label.text);
        Assert.True(badge.gameObject.activeSelf);
        Assert.False(Badge(0).gameObject.activeSelf);
    }

    [Fact]
    public void TheGroupPlacesTheBadgesThatHaveALevel() {
        AchivView first = Badge(2), last = Badge(5);

        AchievementGroup group = Group(first, Badge(0), last);

        Assert.Equal(new Vector3(2, 0, 0), first.transform.position);
        Assert.Equal(new Vector3(3, 0, 0), last.transform.position);
        Assert.False(group.no_achieves_label.activeSelf);
    }

    [Fact]
    public void WithNoBadgeTheGroupShowsTheLabel() {
        Assert.True(Group(Badge(0)).no_achieves_label.activeSelf);
    }
}
