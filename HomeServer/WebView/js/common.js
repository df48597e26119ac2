// Encodes the values as a form body.
function encodeBody(values) {
    return Object.keys(values).map(function (key) {
        return key + "=" + encodeURIComponent(values[key]);
    }).join("&");
}

// Posts the values to an action and gives the raw response.
function send(action, values) {
    return fetch("/" + action, {
        method: "POST",
        headers: { "Content-Type": "application/x-www-form-urlencoded" },
        body: encodeBody(values)
    });
}

// Posts the values to an action and gives its JSON answer.
function post(action, values) {
    return send(action, values).then(function (response) { return response.json(); });
}
