// WMS PDA pages: a form of class "pda" sends its inputs to its action and shows the answer:
// a list as a table, anything else as text. data-ok="url" opens that url (plus the UserNo input) when the answer is OK.
// Links in the answer of a form with a UserNo input (the menu) carry it as their last segment, as data-ok does.
document.addEventListener('submit', function (e) {
    var form = e.target;
    if (!form.classList.contains('pda')) return;
    e.preventDefault();
    send(form);
});
document.addEventListener('DOMContentLoaded', function () {
    document.querySelectorAll('form.pda.auto').forEach(send);
});
function send(form) {
    var data = new URLSearchParams(new FormData(form));
    var url = form.getAttribute('action');
    var post = (form.getAttribute('method') || 'get').toLowerCase() === 'post';
    var request = post ? fetch(url, { method: 'POST', body: data, credentials: 'same-origin' })
                       : fetch(url + (url.indexOf('?') < 0 ? '?' : '&') + data, { credentials: 'same-origin' });
    request.then(function (r) { return r.text(); }).then(function (text) {
        if (text === 'OK' && form.dataset.ok) { location.href = form.dataset.ok + encodeURIComponent(form.elements.UserNo.value); return; }
        show(form.querySelector('.answer') || document.getElementById('answer'), text);
        if (form.elements.UserNo) form.querySelectorAll('a').forEach(function (a) { a.href = a.getAttribute('href') + '/' + encodeURIComponent(form.elements.UserNo.value); });
    });
}
function show(out, text) {
    var value;
    try { value = JSON.parse(text); if (typeof value === 'string') value = JSON.parse(value); } catch (x) { value = value === undefined ? text : value; }
    out.innerHTML = '';
    out.appendChild(render(value));
}
function render(value) {
    if (value && !Array.isArray(value) && typeof value === 'object') {
        var list = Object.keys(value).filter(function (k) { return Array.isArray(value[k]); });
        if (list.length) {
            var box = document.createElement('div');
            Object.keys(value).forEach(function (k) {
                var part = document.createElement('div');
                part.appendChild(document.createTextNode(k + ': '));
                part.appendChild(Array.isArray(value[k]) ? render(value[k]) : document.createTextNode(JSON.stringify(value[k])));
                box.appendChild(part);
            });
            return box;
        }
    }
    if (!Array.isArray(value) || !value.length || typeof value[0] !== 'object') {
        var pre = document.createElement('pre');
        pre.textContent = typeof value === 'string' ? value : JSON.stringify(value, null, 1);
        return pre;
    }
    var table = document.createElement('table'), columns = Object.keys(value[0]);
    table.border = 1;
    table.insertRow().innerHTML = columns.map(function (c) { return '<th>' + c + '</th>'; }).join('');
    value.forEach(function (row) {
        var tr = table.insertRow();
        columns.forEach(function (c) {
            var cell = tr.insertCell(), v = row[c];
            if (c === 'url') { var a = document.createElement('a'); a.href = v; a.textContent = row.name || v; cell.appendChild(a); }
            else cell.textContent = v === null || v === undefined ? '' : (typeof v === 'object' ? JSON.stringify(v) : v);
        });
    });
    return table;
}
