// The shared folder open now: its key, its own path, and the path shown ("" is the folder itself).
var state = { rootKey: null, rootPath: "", path: "" };
// What the signed-in role may do beyond browsing and playing, as /access answers.
var access = {};
var audioTypes = [".mp3", ".mp2", ".mpga", ".wav", ".ogg", ".oga", ".spx", ".m4a", ".mp4a"];
var videoTypes = [".mp4", ".m4v", ".webm", ".ogv", ".ogm"];
var viewTypes = [".gif", ".jpg", ".jpeg", ".png", ".svg", ".txt", ".xml", ".pdf"];

function $(id) {
    return document.getElementById(id);
}

function show(answer) {
    $("message").className = answer.error ? "error" : "";
    $("message").textContent = answer.error || answer.status || "";
}

function currentFolder() {
    var folder = state.path || state.rootPath;
    var separator = state.rootPath.indexOf("/") >= 0 ? "/" : "\\";
    return folder.slice(-1) === separator ? folder : folder + separator;
}

function loadMenu() {
    post("menu", { value: "sidebar" }).then(function (menu) {
        var list = $("menu");
        list.innerHTML = "";
        Object.keys(menu).forEach(function (key) {
            var item = document.createElement("li");
            item.textContent = key;
            item.title = menu[key];
            item.onclick = function () {
                Array.prototype.forEach.call(list.children, function (other) { other.classList.toggle("current", other === item); });
                state.rootKey = key;
                state.rootPath = menu[key];
                $("upload").parentNode.classList.toggle("hidden", !access.upload);
                $("create").parentNode.classList.toggle("hidden", !access.create);
                openFolder("");
            };
            list.appendChild(item);
        });
    });
}

function openFolder(path) {
    post("files", { rootKey: state.rootKey, path: path }).then(function (content) {
        state.path = path;
        $("current").textContent = path || state.rootPath;
        var table = $("files");
        table.innerHTML = "";
        content.Entries.forEach(function (entry) { table.appendChild(row(entry)); });
    });
}

function reload() {
    openFolder(state.path);
}

function row(entry) {
    var line = document.createElement("tr");
    var name = line.insertCell();
    name.textContent = entry.Name;
    line.insertCell().textContent = entry.Size;
    var actions = line.insertCell();
    var folder = entry.Type === "Directory";
    if (folder) {
        name.className = "folder";
        name.onclick = function () { openFolder(entry.FullPath); };
    }
    // The "back" entry leads to the parent, which is shorter than the folder shown.
    if (folder && entry.Name === "back" && entry.FullPath.length < (state.path || state.rootPath).length)
        return line;

    var extension = entry.Extension.toLowerCase();
    if (audioTypes.indexOf(extension) >= 0 || videoTypes.indexOf(extension) >= 0)
        button(actions, "Play", function () { play(entry.FullPath, extension); });
    if (viewTypes.indexOf(extension) >= 0)
        button(actions, "View", function () { view(entry.FullPath); });
    if (access.download)
        button(actions, "Download", function () { download(entry.FullPath, folder ? "directory" : "file"); });
    if (folder ? access.deleteall : access.delete)
        button(actions, "Delete", function () {
            if (confirm("Delete " + entry.Name + "?"))
                post(folder ? "deleteall" : "delete", { path: entry.FullPath }).then(show).then(reload);
        });
    return line;
}

function button(parent, text, onclick) {
    var element = document.createElement("button");
    element.textContent = text;
    element.onclick = onclick;
    parent.appendChild(element);
}

function popup(element) {
    $("popupContent").innerHTML = "";
    $("popupContent").appendChild(element);
    $("popup").classList.remove("hidden");
}

function play(path, extension) {
    var media = document.createElement(audioTypes.indexOf(extension) >= 0 ? "audio" : "video");
    media.controls = true;
    media.autoplay = true;
    media.src = "/player?path=" + encodeURIComponent(path);
    popup(media);
}

function view(path) {
    var frame = document.createElement("iframe");
    frame.src = "/popup-content?path=" + encodeURIComponent(path);
    popup(frame);
}

function download(path, type) {
    send("download", { path: path, downloadType: type }).then(function (response) {
        if ((response.headers.get("Content-Type") || "").indexOf("json") >= 0)
            return response.json().then(show);
        var disposition = response.headers.get("Content-Disposition") || "";
        var fileName = decodeURIComponent(disposition.split("filename=")[1].replace(/\+/g, " "));
        return response.blob().then(function (blob) {
            var link = document.createElement("a");
            link.href = URL.createObjectURL(blob);
            link.download = fileName;
            document.body.appendChild(link);
            link.click();
            link.remove();
            setTimeout(function () { URL.revokeObjectURL(link.href); }, 60000);
        });
    });
}

$("upload").onclick = function () {
    var file = $("uploadFile").files[0];
    if (!file)
        return;
    var data = new FormData();
    data.append("file", file);
    fetch("/upload?path=" + encodeURIComponent(currentFolder()), { method: "POST", body: data })
        .then(function (response) { return response.json(); }).then(show).then(reload);
};

$("create").onclick = function () {
    var name = $("folderName").value;
    if (name)
        post("create", { path: currentFolder() + name }).then(show).then(reload);
};

$("closePopup").onclick = function () {
    $("popupContent").innerHTML = "";
    $("popup").classList.add("hidden");
};

// The server keeps no session: signing out forgets the cookie.
$("signout").onclick = function () {
    document.cookie = "logged-in=; expires=Thu, 01 Jan 1970 00:00:00 GMT; path=/";
    location.href = "/";
};

Promise.all(["download", "upload", "create", "delete", "deleteall"].map(function (action) {
    return post("access", { checkAction: action }).then(function (answer) { access[action] = answer.access === "granted"; });
})).then(loadMenu);
