/*
 * Checks train cars: a head car hides its cabin and takes a look point from it, doors are chosen
 * by platform side, and Move chains each car behind the one in front.
 */
using UnityEngine;
using Xunit;

public class TrainCarsTests : SceneTest {
    /// <summary>
    /// Builds a car whose cabin has a renderer and a mesh collider plus five children, each with a
    /// renderer and a box collider. The car stays inactive until headTrain and cabin are set.
    /// </summary>
    static Train Car(bool head) {
        GameObject go = new GameObject("Car");
        go.SetActive(false);
        Train car = go.AddComponent<Train>();
        car.headTrain = head;
        car.cabin = new GameObject("Cabin");
        car.cabin.AddComponent<MeshRenderer>();
        car.cabin.AddComponent<MeshCollider>();
        for (int i = 0; i < 5; i++) {
            GameObject part = At(0, 0, 0, car.cabin.transform);
            part.AddComponent<MeshRenderer>();
            part.AddComponent<BoxCollider>();
        }
        go.SetActive(true);
        return car;
    }

    [Fact]
    public void AwakeHidesTheCabinAndTakesItsLookPoint() {
        // Only the head car disables the renderers and colliders of its cabin and its cabin's
        // children; the other car's children stay enabled.
        Train head = Car(true), car = Car(false);

        Assert.False(head.cabin.GetComponent<Renderer>().enabled);
        Assert.False(head.cabin.GetComponent<MeshCollider>().enabled);
        Assert.False(head.cabin.transform.GetChild(3).GetComponent<MeshRenderer>().enabled);
        Assert.False(head.cabin.transform.GetChild(4).GetComponent<BoxCollider>().enabled);
        Assert.True(car.cabin.transform.GetChild(4).GetComponent<MeshRenderer>().enabled);
        // The cabin's first child becomes cabinLookPoint.
        Assert.Same(head.cabin.transform.GetChild(0), head.cabinLookPoint);
    }

    [Fact]
    public void GetDoorsGivesThePlatformSide() {
        Train car = Make<Train>();
        car.left_doors = new Transform[1];
        car.right_doors = new Transform[2];

        // true means the platform is on the right, so the right doors are returned.
        Assert.Same(car.right_doors, car.GetDoors(true));
        Assert.Same(car.left_doors, car.GetDoors(false));
    }

    [Fact]
    public void MovePutsEachCarBehindTheNextFacingIt() {
        Train head = Make<Train>(), second = Make<Train>(), third = Make<Train>();
        head.backward = At(0, 0, -10, head.transform).transform;
        head.look_transform = At(5, 0, -5, head.transform).transform;
        second.backward = At(0, 0, -10, second.transform).transform;
        second.look_transform = second.transform;
        second.next = head;
        second.prev = third;
        third.next = second;

        // second is placed at head.backward, which is (0, 0, -10). From there the head's look
        // point at (5, 0, -5) lies along (5, 0, 5), so second turns to a yaw of 45°. third then
        // goes to second's backward point, (0, 0, -20).
        second.Move(1, null);

        Assert.Equal(new Vector3(0, 0, -10), second.transform.position);
        Assert.Equal(45, second.transform.localEulerAngles.y, 3);
        Assert.Equal(new Vector3(0, 0, -20), third.transform.position);
    }
}
