document.title = greet("site");
