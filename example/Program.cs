// Does what Unity and the scene do, fed by input lines.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// The bullet template is made before LoadScene. LoadScene empties the scene list, so the template
// is never updated or printed and serves only as a source to copy.
var bullet = new GameObject();
bullet.AddComponent<Rigidbody2D>();
bullet.AddComponent<Bullet>();
SceneManager.scenes["Game"] = () =>
{
    var player = new GameObject { tag = "Player" };
    player.AddComponent<Rigidbody2D>();
    player.AddComponent<Animator>();
    typeof(Player_controller).GetField("speedP", BindingFlags.Instance | BindingFlags.NonPublic)
        .SetValue(player.AddComponent<Player_controller>(), 5f);
    // Shooting_Player is built with its fields set first, then attached with Add rather than
    // AddComponent, and it fires from the player's own transform.
    player.Add(new Shooting_Player { firepoint = player.transform, BulletY = bullet });
    Camera.main = new GameObject().AddComponent<Camera>();
    Camera.main.gameObject.AddComponent<CameraM>();
};
SceneManager.LoadScene("Game");

while (Console.ReadLine() is string line)
{
    var words = line.Split();
    // Each input line gives a frame count, the horizontal and vertical axes, mouse x and y, then
    // held key names. For example, "10 1 0 3 4 R" runs ten frames with R held.
    var numbers = words[..5].Select(float.Parse).ToArray();
    Input.axes["Horizontal"] = numbers[1];
    Input.axes["Vertical"] = numbers[2];
    Input.mousePosition = new(numbers[3], numbers[4]);
    Input.held = words[5..].ToHashSet();
    for (var frame = 0; frame < numbers[0]; frame++)
        MonoBehaviour.Frame();
    // Prints every scene object's position to one decimal, then the player's Animator parameters.
    Console.WriteLine(string.Join(" ", GameObject.scene.Select(o => $"{o.transform.position.x:0.0},{o.transform.position.y:0.0}")
        .Concat(GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().parameters.Select(p => $"{p.Key}={p.Value:0.0}"))));
}
